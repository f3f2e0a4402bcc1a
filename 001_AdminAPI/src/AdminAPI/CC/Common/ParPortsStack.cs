/*
 * Grid column that shows a row's Stack value as localized text through StackTypeDef.GetText. It
 * draws the cell itself, using the stack's configured color from StackTypeDef.GetColor. A Stack
 * whose text is UNMAPPED yields an empty string and is not painted.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParPortsStack : FastDataGridItem
	{
		#region ParPortsStack - Constructor
		//*****************************************************************************
		public ParPortsStack()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_STACK";
			ColumnName = "Stack";
			Width = 60;
			ItemDraw = true;
		}
		#endregion

		//*****************************************************************************
		public override string Get(DataRow row, bool edit)
		{
			if(row["Stack"].ToString() == "UNMAPPED")
			{
				return "";
			}
			// The stored object is unboxed straight to StackType, which is the type ParPorts gives
			// this column.
			StackType stack = (StackType)row["Stack"];
			return StackTypeDef.GetText(stack);
		}

		//*****************************************************************************
		public override void Paint(Graphics g, DataRow row, Rectangle rect, bool selected)
		{
			if(row["Stack"].ToString() == "UNMAPPED")
			{
				return;
			}
			StackType stack = (StackType)row["Stack"];
			Color col = StackTypeDef.GetColor(stack);
			string txt = StackTypeDef.GetText(stack);

			// Selected rows use the system caption colors, so the stack color only shows on rows
			// that are not selected.
			if(selected)
			{
				TextRenderer.DrawText(g, txt, Grid.Font, rect, SystemColors.ActiveCaptionText, SystemColors.ActiveCaption, TextFormatFlags.VerticalCenter);
			}
			else
			{
				TextRenderer.DrawText(g, txt, Grid.Font, rect, col, Grid.BackColor, TextFormatFlags.VerticalCenter);
			}
		}
	}
}
