/*
 * Holds one cell's position and its background and foreground colours; the constructor takes the
 * column before the row.
 */
using System.Drawing;

namespace CommonUtils
{
	public class FastDataGridCell
	{
        public int Row;
        public int Col;
        public Color Color;
        public Color ForeColor;

        public FastDataGridCell( Color bc, Color fc, int c, int r )
        {
            Row = r;
            Col = c;
            Color = bc;
            ForeColor = fc;
        }
	}
}
