/*
 * Owner-draws a combo box of network interface roles. Each item shows its localized role text, and
 * when several items share a role a 1-based ordinal is added so that equal entries stay
 * distinguishable.
 */
using System;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
	class AssignNetItfs : DbAssignComboBox
	{
		int m_ItfsPar;

		public AssignNetItfs(DbBasicView view, ComboBox comboBox, Label caption, int par, string columnName, int itfsPar)
			:
			base(view, comboBox, caption, par, columnName)
		{
			m_ItfsPar = itfsPar; 
			comboBox.DrawMode = DrawMode.OwnerDrawFixed;
			comboBox.DrawItem += new DrawItemEventHandler(DrawItem);
		
			// data for distinguish equal items => add index from 1..n
			AddParFiller(itfsPar, "Id", "Role");
		}

		void DrawItem(object sender, DrawItemEventArgs e)
		{
			// The index is -1 when the box has nothing to draw, so out-of-range indexes are
			// skipped.
			if ((e.Index < 0) || (e.Index >= m_ComboBox.Items.Count))
			{
				return;
			}

			DbAssignEnumItem item = (DbAssignEnumItem)m_ComboBox.Items[e.Index];

			int total_count = 0;
			int cur_count = 0;
			string text = National.GetText("NET_ITF_ROLE_" + item.m_Text);

			// cur_count takes the running count of same-role items at the position where this
			// item's value is found. For example, roles LAN, LAN, WAN are drawn as "LAN-1",
			// "LAN-2" and "WAN", using the localized texts.
			foreach (DbAssignEnumItem item_iter in m_ComboBox.Items)
			{
				if (item_iter.m_Text == item.m_Text)
				{
					total_count++;
				}
				if (item_iter.m_Value == item.m_Value)
				{
					cur_count = total_count;
				}
			}

			if (total_count > 1)
			{
				text = text + "-" + cur_count.ToString();
			}
			// The background is filled first so the selection highlight shows behind the text.
			e.Graphics.FillRectangle(new System.Drawing.SolidBrush(e.BackColor), e.Bounds);

			System.Windows.Forms.TextRenderer.DrawText(e.Graphics, text, m_ComboBox.Font, e.Bounds, e.ForeColor, e.BackColor,
				TextFormatFlags.VerticalCenter);
			e.DrawFocusRectangle();
		}

	}
}
