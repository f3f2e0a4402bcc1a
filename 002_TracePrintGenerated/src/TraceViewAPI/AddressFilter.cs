/*
 * Builds a modal dialog with one row per address entry of the viewer's preferences (column check
 * box, name with "(hex)" when shown in hex, digit count, filter text) plus the two switches for
 * the whole filter. Nothing is written until OK, when Ok_Click copies the rows back by position,
 * saves the preferences and has the viewer rebuild its columns and list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using Wrapper.Trace;

namespace TraceViewAPI
{
	/// <summary>
	/// The address filter: per trace address whether it is shown as a column, its digits and the
	/// values a record must carry there; the filter as a whole on or off.
	/// </summary>
	public class AddressFilter : Form
	{
		private TraceViewer m_Viewer;
		/// <summary>
		/// Rows in the same order as m_Preferences.m_AddressIDs; Ok_Click writes row i back to
		/// entry i, so that list must not change while the dialog is open.
		/// </summary>
		private List<TAddressItem> m_Items = new List<TAddressItem>();
		private CheckBox m_Active;
		private CheckBox m_OnlyMatching;

		public AddressFilter(TraceViewer Viewer)
		{
			m_Viewer = Viewer;
			Text = "Address filter";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			m_Active = new CheckBox { Text = "Filter active", AutoSize = true, Location = new Point(10, 8), Checked = Viewer.m_Preferences.m_AddressFilterActive, Name = "FilterActive" };
			m_OnlyMatching = new CheckBox { Text = "Only records carrying the address", AutoSize = true, Location = new Point(130, 8), Checked = Viewer.m_Preferences.m_OnlyMatching };
			Controls.Add(m_Active);
			Controls.Add(m_OnlyMatching);
			Controls.Add(new Label { Text = "Column  Address", AutoSize = true, Location = new Point(10, 36) });
			Controls.Add(new Label { Text = "Digits", AutoSize = true, Location = new Point(150, 36) });
			Controls.Add(new Label { Text = "Values (comma separated)", AutoSize = true, Location = new Point(210, 36) });

			// Rows start below the headings and step 24 pixels; with three entries Y ends at 128,
			// the buttons sit at 136 and the client area is 168 high.
			int Y = 56;
			foreach (TraceAddressIDFilter F in Viewer.m_Preferences.m_AddressIDs)
			{
				TAddressItem Item = new TAddressItem();
				Item.Active = new CheckBox { Location = new Point(14, Y), Size = new Size(18, 20), Checked = F.Active };
				Item.Address = new Label { Text = F.Name + (F.Hex ? " (hex)" : ""), Location = new Point(40, Y + 3), Size = new Size(105, 16) };
				// NumericUpDown refuses a Value outside Minimum..Maximum, so the stored length is
				// clamped first: 0 shows as 1, 20 as 16.
				Item.Chars = new NumericUpDown { Location = new Point(150, Y), Size = new Size(50, 20), Minimum = 1, Maximum = 16, Value = Math.Max(1, Math.Min(16, F.Len)) };
				Item.Filter = new TextBox { Location = new Point(210, Y), Size = new Size(200, 20), Text = F.Filter, Name = F.Name };
				Controls.AddRange(new Control[] { Item.Active, Item.Address, Item.Chars, Item.Filter });
				m_Items.Add(Item);
				Y += 24;
			}

			// Its DialogResult closes the dialog after Ok_Click has run; Cancel closes it without
			// writing anything back.
			Button Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(254, Y + 8) };
			Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, Y + 8) };
			Ok.Click += Ok_Click;
			Controls.Add(Ok);
			Controls.Add(Cancel);
			AcceptButton = Ok;
			CancelButton = Cancel;
			ClientSize = new Size(420, Y + 40);
		}

		/// <summary>
		/// Writes the rows back to the viewer's preferences, keeps them and lists the records
		/// anew.
		/// </summary>
		private void Ok_Click(object sender, EventArgs e)
		{
			TraceViewerPref Pref = m_Viewer.m_Preferences;
			Pref.m_AddressFilterActive = m_Active.Checked;
			Pref.m_OnlyMatching = m_OnlyMatching.Checked;
			for (int i = 0; i < m_Items.Count; i++)
			{
				Pref.m_AddressIDs[i].Active = m_Items[i].Active.Checked;
				Pref.m_AddressIDs[i].Len = (int)m_Items[i].Chars.Value;
				// Only trimmed here; the text is parsed into values when ApplySettings runs the
				// filter.
				Pref.m_AddressIDs[i].Filter = m_Items[i].Filter.Text.Trim();
			}
			m_Viewer.SaveSettings();
			m_Viewer.ApplySettings();
		}
	}
}
