/*
 * Grid column that draws a port's live State. The raw state text is swapped for a localized one
 * when a text exists under the key "PS_PORT_STATE_" plus the state. Unselected rows whose
 * StateAttr is ERROR are drawn in red, and selected rows use the system caption colors.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParPortsState : FastDataGridItem
	{
		//*****************************************************************************
		public ParPortsState()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_STATE";
			ColumnName = "State";
			Width = 180;
			ItemDraw = true;
		}

		//*****************************************************************************
		public override void Paint(Graphics g, DataRow row, Rectangle rect, bool selected)
		{
			string txt = row["State"].ToString();

			// For example, NOT_DETECTED looks up PS_PORT_STATE_NOT_DETECTED; if no such text
			// exists, the raw state is drawn.
			string key = "PS_PORT_STATE_" + txt;
			if(National.TextExists(key))
				txt = National.GetText(key);

			if(selected)
			{
				TextRenderer.DrawText(g, txt, Grid.Font, rect, SystemColors.ActiveCaptionText, SystemColors.ActiveCaption, TextFormatFlags.VerticalCenter);
			}
			else
			{
				Color forecol = Grid.ForeColor;
				if(row["StateAttr"].ToString() == "ERROR")
					forecol = Color.Red;
				TextRenderer.DrawText(g, txt, Grid.Font, rect, forecol, Grid.BackColor, TextFormatFlags.VerticalCenter);
			}
		}
	}
}
