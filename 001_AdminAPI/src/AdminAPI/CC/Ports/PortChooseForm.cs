/*
 * Dialog that lists the ports of one stack by name and returns the chosen port's Id. The
 * constructor builds the list and the OK and Cancel buttons in code. Init takes the stack Id and
 * starts a read of CCT_PORTS, and its completion callback ReadDone fills the list.
 * GetSelectedPortId is read after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Ports
{
	/// <summary>
	/// Picks a port of one stack (CCT_PORTS rows with that StackId, by name) for a board unit;
	/// GetSelectedPortId gives its Id, -1 when none was chosen.
	/// </summary>
	public class PortChooseForm : Form
	{
		protected ListBox m_List;
		private DbAccessor m_Accessor;
		private string m_StackId;

		public PortChooseForm()
			: this("NS_HW_ASSIGN_PORT")
		{
		}

		protected PortChooseForm(string caption_tag)
		{
			Text = National.GetText(caption_tag);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Size = new System.Drawing.Size(300, 360);
			m_List = new ListBox();
			m_List.Dock = DockStyle.Fill;
			m_List.DisplayMember = "Name";
			// A double-click accepts only when an item is selected, and setting DialogResult
			// closes a modal form.
			m_List.DoubleClick += delegate { if (m_List.SelectedItem != null) DialogResult = DialogResult.OK; };
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			Button cancel = new Button();
			cancel.Text = National.GetText("COMMON_CANCEL");
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = National.GetText("COMMON_OK");
			ok.DialogResult = DialogResult.OK;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(m_List);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// Every call creates a fresh accessor, and the stack Id is kept for ReadDone's filter.
		/// </summary>
		public void Init(string stack_id)
		{
			m_StackId = stack_id;
			m_Accessor = new DbAccessor();
			m_Accessor.Begin(ReadDone);
			m_Accessor.ReadColumns("CCT_PORTS", "Name,StackId");
			m_Accessor.End();
		}

		private void ReadDone()
		{
			DataTable ports = m_Accessor.GetTable("CCT_PORTS");
			// When no table is returned, the list keeps its current items.
			if (ports == null)
				return;
			// Single quotes are doubled for the RowFilter, so a stack Id of O'B becomes
			// StackId='O''B'. A null stack Id shows every port, sorted by Name.
			DataView view = new DataView(ports, m_StackId == null ? "" : "StackId='" + m_StackId.Replace("'", "''") + "'", "Name", DataViewRowState.CurrentRows);
			m_List.Items.Clear();
			foreach (DataRowView row in view)
				m_List.Items.Add(row);
		}

		public decimal GetSelectedPortId()
		{
			DataRowView row = m_List.SelectedItem as DataRowView;
			// Returns -1 when nothing is selected.
			return row == null ? -1 : (decimal)row["Id"];
		}
	}
}
