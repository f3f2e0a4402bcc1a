using System.Data;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI.CC.Ports
{
	/// <summary>
	/// Picks one of the stations in m_DataView (set before ShowDialog) to put on a port's
	/// terminal; m_SelectedRow is the chosen station, null when none.
	/// </summary>
	public class PortAddStation : PortChooseForm
	{
		public DataView m_DataView;
		public DataRow m_SelectedRow;

		public PortAddStation()
			: base("PORT_ADD_STATION")
		{
			m_List.DisplayMember = "Name";
		}

		protected override void OnLoad(System.EventArgs e)
		{
			m_List.Items.Clear();
			if (m_DataView != null)
				foreach (DataRowView row in m_DataView)
					m_List.Items.Add(row);
			base.OnLoad(e);
		}

		protected override void OnClosed(System.EventArgs e)
		{
			DataRowView row = m_List.SelectedItem as DataRowView;
			m_SelectedRow = row == null ? null : row.Row;
			base.OnClosed(e);
		}
	}
}
