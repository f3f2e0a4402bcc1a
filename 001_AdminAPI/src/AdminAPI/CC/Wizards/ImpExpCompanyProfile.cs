/*
 * A four-page wizard that imports or exports company profiles. Page 0 picks the direction, page 1
 * holds the import options, page 2 holds the export name, folder and format, and page 3 shows the
 * result text that both CompanyProfileImport instances write to. The text-changed handlers keep
 * the chosen file, folder and name in fields and turn Next on only once they are usable.
 * OnPanelChanged routes Next so that page 3 runs the import or the export, depending on the action
 * it is entered with.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Wrapper;
using CommonUtils;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Wizards
{
	public partial class ImpExpCompanyProfile : Wizard
	{
		protected OpenFileDialog m_POpenFD;
		protected FileInfo m_ImportFile = null;
		protected DirectoryInfo m_ExportDir = null;
		protected string m_ExportFile = null;
		protected CompanyProfileImport m_Export;
		protected CompanyProfileImport m_Import;

		public ImpExpCompanyProfile()
		{
			InitializeComponent();

			m_POpenFD = new OpenFileDialog();
			// CSV is listed first, so it is the filter shown by default.
			m_POpenFD.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml|All files (*.*)|*.*";
			m_POpenFD.RestoreDirectory = true;
			WrapperMain.Progress.SetProgress(true);
			m_Export = new CompanyProfileImport(null, tbxResult);
			m_Import = new CompanyProfileImport(null, tbxResult);
			SetButtons(WizardButtons.Cancel);
			Run();
		}

		/// <summary>
		/// Here panel is the page being entered. Next from the import page enters page 2 as Next
		/// and is sent on to page 3, where it arrives as Goto and runs the import. Next from the
		/// export page enters page 3 as Next and runs the export. Previous from the export page
		/// lands on page 1 and is sent back to page 0.
		/// </summary>
		protected override void OnPanelChanged(int panel, WizardAction action)
		{
			if(panel == 1 && action == WizardAction.Goto) {
				base.EnableNextButton(false);
			}
			if(panel == 2 && action == WizardAction.Next) {
				GotoPanel(3);
			}
			if(panel == 2 && action == WizardAction.Goto) {
				base.EnableNextButton(false);
			}
			if(panel == 1 && action == WizardAction.Previous) {
				GotoPanel(0);
			}
			if(panel == 3) {
				SetButtons(WizardButtons.Finish);
				if(action == WizardAction.Goto) {
					DoImport();
				}
				else if(action == WizardAction.Next) {
					DoExport();
				}
			}
			if(panel == 0 && (action == WizardAction.Previous || action == WizardAction.Goto)) {
				SetButtons(WizardButtons.Cancel);
			}
			base.OnPanelChanged(panel, action);
		}
		/// <summary>
		/// Adds an extension only when the name has none that looks like one. With XML checked,
		/// "profile" becomes "profile.xml", and "my.profile" also gets one because its last part is
		/// over three characters. "data.csv" is kept as typed.
		/// </summary>
		private void DoExport()
		{
			string ext = "";
			string[] exploded = m_ExportFile.Split('.');
			if(exploded.Length < 2 || exploded[exploded.Length - 1].Length > 3) {
				if(radioXML.Checked) { ext = ".xml"; }
				else if(radioCSV.Checked) { ext = ".csv"; }
			}
			m_Export.Export(m_ExportDir.FullName + "\\" + m_ExportFile + ext, radioXML.Checked ? CompanyProfileImport.Format.XML : CompanyProfileImport.Format.CSV);
		}
		private void DoImport()
		{
			m_Import.Import(rdNewOnly.Checked, m_CbxAssignToPort.Checked, m_ImportFile.FullName);
		}
		private void buttonImportChoose_Click(object sender, EventArgs e)
		{
			if(m_POpenFD.ShowDialog() == DialogResult.OK) {
				tbxImportPath.Text = m_POpenFD.FileName;
				m_ImportFile = new FileInfo(m_POpenFD.FileName);
			}
		}
		private void buttonExportChoose_Click(object sender, EventArgs e)
		{
			if(m_FoldBrows.ShowDialog() == DialogResult.OK) {
				tbxExportPath.Text = m_FoldBrows.SelectedPath;
			}
		}
		private void tbxName_TextChanged(object sender, EventArgs e)
		{
			// Clearing the box turns Next off but keeps the last non-empty name in m_ExportFile.
			if(((TextBox)sender).Text != "") {
				this.m_ExportFile = ((TextBox)sender).Text;
				base.EnableNextButton(m_ExportDir != null);
			}
			else {
				base.EnableNextButton(false);
			}
		}
		private void tbxExportPath_TextChanged(object sender, EventArgs e)
		{
			if(((TextBox)sender).Text != "") {
				DirectoryInfo fileInfo = new DirectoryInfo(((TextBox)sender).Text);
				// Only a folder that already exists is kept; any other path clears m_ExportDir.
				if(fileInfo.Exists)
					m_ExportDir = fileInfo;
				else
					m_ExportDir = null;
				base.EnableNextButton(m_ExportDir != null && m_ExportFile != null);
			}
			else {
				base.EnableNextButton(false);
			}
		}
		private void tbxPath_TextChanged(object sender, EventArgs e)
		{
			if(((TextBox)sender).Text != "") {
				FileInfo fileInfo = null;
				try {
					fileInfo = new FileInfo(((TextBox)sender).Text);
				}
				catch(System.IO.FileNotFoundException) {
				}
				catch(ArgumentException) {
				}
				catch(NotSupportedException) {
				}
				catch(PathTooLongException) {
				}
				// A path that FileInfo rejects leaves null here, so Next stays off; empty text
				// changes nothing.
				m_ImportFile = fileInfo;
				base.EnableNextButton(fileInfo != null && fileInfo.Exists);
			}
		}

		private void Import_Click(object sender, EventArgs e)
		{
			GotoPanel(1);
			this.SetButtons(WizardButtons.PrevNextCancel);
		}

		private void Export_Click(object sender, EventArgs e)
		{
			GotoPanel(2);
			this.SetButtons(WizardButtons.PrevNextCancel);
		}

	}
}
