/*
 * Grid item that adds nothing to the FastDataGridItem base.
 */
using System.Windows.Forms;

namespace CommonUtils
{
	public class FastDataGridButton : FastDataGridItem
	{
	}
}
