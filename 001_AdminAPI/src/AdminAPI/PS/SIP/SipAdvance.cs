using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.PS.SIP
{
	/// <summary>
	/// Further parameters of a SIP port: every column of its user agent, gateway (when there is
	/// one) and RTP rows, and its aliases; edits go straight into the rows.
	/// </summary>
	public class SipAdvance : Form
	{
		public SipAdvance(DbAccessor accessor, DataRowView ua, DataView aliases, DataRowView gw, DataRowView rtp)
		{
			Text = National.GetText("SIP_ADVANCE");
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = ShowInTaskbar = false;
			Size = new System.Drawing.Size(460, 520);
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			AddPage(tabs, "SIP_USER_AGENT", ua);
			if (gw != null)
				AddPage(tabs, "SIP_GATEWAY", gw);
			AddPage(tabs, "RTP_ITF", rtp);
			TabPage page = new TabPage(National.GetText("SIP_ALIASES"));
			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
			grid.DataSource = aliases;
			page.Controls.Add(grid);
			tabs.TabPages.Add(page);
			Button close = new Button();
			close.Text = National.GetText("COMMON_OK");
			close.Dock = DockStyle.Bottom;
			close.DialogResult = DialogResult.OK;
			Controls.Add(tabs);
			Controls.Add(close);
			AcceptButton = CancelButton = close;
		}

		private void AddPage(TabControl tabs, string tag, DataRowView row)
		{
			TabPage page = new TabPage(National.GetText(tag));
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.ToolbarVisible = false;
			grid.SelectedObject = row;
			page.Controls.Add(grid);
			tabs.TabPages.Add(page);
		}
	}
}
