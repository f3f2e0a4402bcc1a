using System.Drawing;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI
{
	/// <summary>
	/// Lists the records that still route to a destination about to be deleted, grouped by the
	/// kind of object that holds them, and asks whether to delete it anyway (OK) or not (Cancel).
	/// </summary>
	public class CCGetDestsResult : Form
	{
		private Label label1;
		private TreeView treeView1;
		private FlowLayoutPanel panel1;

		public CCGetDestsResult(string destType, string remarksText, CCGetDests.DestObject[] objs)
		{
			CCDestDef def = CCDest.GetDestDef(destType);
			Text = National.GetText(def != null && def.Text != "" ? def.Text : "COMMON_DEFAULT");
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 320);

			label1 = new Label();
			label1.Dock = DockStyle.Top;
			label1.Height = 48;
			label1.Padding = new Padding(6);
			label1.Text = National.GetText(remarksText);
			treeView1 = new TreeView();
			treeView1.Dock = DockStyle.Fill;
			panel1 = new FlowLayoutPanel();
			panel1.Dock = DockStyle.Bottom;
			panel1.FlowDirection = FlowDirection.RightToLeft;
			panel1.Height = 36;
			Button cancel = new Button();
			cancel.Text = National.GetText("COMMON_CANCEL");
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = National.GetText("COMMON_DELETE");
			ok.DialogResult = DialogResult.OK;
			panel1.Controls.Add(cancel);
			panel1.Controls.Add(ok);
			CancelButton = cancel;
			Controls.Add(treeView1);
			Controls.Add(label1);
			Controls.Add(panel1);

			CCGetDests.FillTreeView(treeView1, objs);
		}

		public static DialogResult Show(string destType, string remarksText, CCGetDests.DestObject[] objs)
		{
			using (CCGetDestsResult dlg = new CCGetDestsResult(destType, remarksText, objs))
				return dlg.ShowDialog(Main.m_MainForm);
		}
	}
}
