/*
 * Lets the control be moved in the designer and resized from all four edges.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;


namespace Wrapper
{
	public class ZenlavikFileViewDesigner : ControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				return (SelectionRules.Moveable | SelectionRules.Visible |
					SelectionRules.TopSizeable | SelectionRules.BottomSizeable |
					SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
			}
		}
	}
}
