/*
 * Shows the latest status, message and transferred-file count of the TFTP server chosen by
 * ServerId. Init binds the TFTP_SERVERS parameter to an AssignTftpState, which owns three labels.
 * It fills them from the last row of the parameter data and rebuilds them when the language
 * changes. labelSucceeded shows the status, labelNextSync shows the status message and labelFailed
 * shows the file count.
 */
using System;

using Wrapper;
using CommonUtils;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace AdminAPI.Net
{
	public partial class NetTftpcSvrStatus : DbBasicView
	{
		public NetTftpcSvrStatus()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			base.Init();
			int tftpServersPar = AddNeededPar("TFTP_SERVERS", "Par(ServerId)", "");
			AddAssign(new AssignTftpState(this, labelSucceeded, labelFailed, labelNextSync, tftpServersPar));
		}

		private void labelSucceeded_Click(object sender, EventArgs e)
		{
		}

		private void labelFailed_Click(object sender, EventArgs e)
		{
		}

		private void labelNextSync_Click(object sender, EventArgs e)
		{
		}

		public class AssignTftpState : DbAssignCommon
		{
			private Label m_Succeeded;
			private Label m_Failed;
			private Label m_NextSync;

			private DateTime m_NotYet = DateTime.FromFileTimeUtc(0);

			public AssignTftpState(DbBasicView view, Label succeeded, Label failed, Label nextSync, int par)
				: base(view)
			{
				m_Succeeded = succeeded;
				m_Failed = failed;
				m_NextSync = nextSync;
				AddControl(m_Succeeded);
				AddControl(m_Failed);
				AddControl(m_NextSync);
				// The three columns are requested untyped, so SetData casts each value itself.
				AddPar(par, true, new DbAssignColumn("Status", typeof(object)), new DbAssignColumn("FilesTransfered", typeof(object)), new DbAssignColumn("StatusMessage", typeof(object)));
				// Rebuilds the label texts with the new translated prefixes when the language
				// changes.
				National.OnLanguageChanged += OnLanguageChanged;
			}

			private void OnLanguageChanged(string lang_id)
			{
				try
				{
					// SetData ignores its argument and rereads the parameter data. Any exception
					// is caught so it does not escape the language-change handler.
					this.SetData(null);
				}
				catch (Exception)
				{ }
			}

			public override void ClearData()
			{
				m_Succeeded.Text = "";
				m_NextSync.Text = "";
				m_Failed.Text = "";
			}

			public override void SetData(SetDataEvent e)
			{
				DataView data = this.GetPar(0);
				// With no data the labels keep whatever text they had before.
				if (data == null || data.Count == 0)
				{
					return;
				}
				// Only the last row is shown; with 3 rows, row 2 is used.
				int row = data.Count - 1;
				if (row >= 0)
				{
					// Reset to black on every call so a red FAILED does not stay red after the
					// status changes.
					m_Succeeded.ForeColor = System.Drawing.Color.Black;
					switch ((string)data[row]["Status"])
					{
						case "OK":
							m_Succeeded.Text = National.GetText("TFTPC_STATUS") + " OK";
							break;
						case "FAILED":
							m_Succeeded.ForeColor = Color.Red;
							m_Succeeded.Text = National.GetText("TFTPC_STATUS") + " FAILED";
							break;
						case "RUNNING":
							m_Succeeded.Text = National.GetText("TFTPC_STATUS") + " RUNNING";
							break;
						case "UNKNOWN":
							m_Succeeded.Text = National.GetText("TFTPC_STATUS") + " UNKNOWN";
							break;
						default:
							m_Failed.Text = National.GetText("LDAP_FAILED_0");
							break;
					}
					m_NextSync.Text = National.GetText("TFTPC_STATUS_MESS") + " " + (string)data[row]["StatusMessage"];
					// The cast expects FilesTransfered to hold a decimal value.
					m_Failed.Text = National.GetText("TFTPC_FILES_TRANSFERED") + " " + (decimal)data[row]["FilesTransfered"];
				}
				else
				{
					ClearData();
				}
				this.RefreshEnabled();
			}
		}
	}
}
