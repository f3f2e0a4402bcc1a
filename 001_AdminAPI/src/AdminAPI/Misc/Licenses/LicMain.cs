using System.Windows.Forms;

namespace AdminAPI.Misc.Licenses
{
	/// <summary>
	/// Licence page: the licensed features and the licence files of the exchange, on two tabs.
	/// Both come from the exchange; the page only shows them and hands files to the exchange.
	/// </summary>
	public class LicMain : Wrapper.DbBasicView
	{
		private TabControl tabControl1;
		private TabPage tabFeatures;
		private TabPage tabFiles;
		private LicFeatures licFeatures1;
		private LicFiles licFiles1;

		public LicMain()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabFeatures = new TabPage();
			this.tabFiles = new TabPage();
			this.licFeatures1 = new LicFeatures();
			this.licFiles1 = new LicFiles();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabFeatures);
			this.tabControl1.Controls.Add(this.tabFiles);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabFeatures.Controls.Add(this.licFeatures1);
			this.tabFeatures.Name = "tabFeatures";
			this.tabFeatures.Tag = "LIC_FEATURES";
			this.tabFeatures.Text = "Features";
			this.tabFiles.Controls.Add(this.licFiles1);
			this.tabFiles.Name = "tabFiles";
			this.tabFiles.Tag = "LIC_FILES";
			this.tabFiles.Text = "Files";
			this.licFeatures1.Dock = DockStyle.Fill;
			this.licFeatures1.Name = "licFeatures1";
			this.licFiles1.Dock = DockStyle.Fill;
			this.licFiles1.Name = "licFiles1";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tabControl1);
			this.Name = "LicMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
