/*
 * Lays out the file-storage page as three tabs: logical, physical and detected storages. On the
 * logical tab, the storage tree sits in a split panel that keeps its width when the page is
 * resized, beside tabs holding the quotas and files views. The constructor registers both of those
 * views as child views of the tree. StorageLocation is read from the physical view and written to
 * both the physical and detected views.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Fs
{
	/// <summary>
	/// File storages page: the logical storages with their maps (and, for the selected one, the
	/// quotas and the files kept), the physical storages, and the storages the exchange detected.
	/// StorageLocation names the enum of the exchange's storage locations; set it before Init.
	/// </summary>
	public class FsStorage : DbBasicView
	{
		private TabControl tabControl1;
		private FsStorageLogicalTree logicalTree;
		private FsStorageLogicalQuotas logicalQuotas;
		private FsStorageLogicalDbFiles logicalFiles;
		private FsStoragePhysical physical;
		private FsStorageDetected detected;

		public FsStorage()
		{
			InitializeComponent();
			logicalTree.AddChildView(logicalQuotas);
			logicalTree.AddChildView(logicalFiles);
		}

		public string StorageLocation
		{
			get { return physical.StorageLocation; }
			set { physical.StorageLocation = detected.StorageLocation = value; }
		}

		private static TabPage Page(string tag, Control view)
		{
			TabPage page = new TabPage(tag);
			page.Tag = tag;
			view.Dock = DockStyle.Fill;
			page.Controls.Add(view);
			return page;
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.logicalTree = new FsStorageLogicalTree();
			this.logicalQuotas = new FsStorageLogicalQuotas();
			this.logicalFiles = new FsStorageLogicalDbFiles();
			this.physical = new FsStoragePhysical();
			this.detected = new FsStorageDetected();
			this.SuspendLayout();
			TabControl logicalTabs = new TabControl();
			logicalTabs.Dock = DockStyle.Fill;
			logicalTabs.TabPages.Add(Page("FS_STORAGE_QUOTAS", this.logicalQuotas));
			logicalTabs.TabPages.Add(Page("FS_STORAGE_FILES", this.logicalFiles));
			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			this.logicalTree.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(this.logicalTree);
			split.Panel2.Controls.Add(logicalTabs);
			TabPage logicalPage = new TabPage("FS_STORAGE_LOGICAL");
			logicalPage.Tag = "FS_STORAGE_LOGICAL";
			logicalPage.Controls.Add(split);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.TabPages.Add(logicalPage);
			this.tabControl1.TabPages.Add(Page("FS_STORAGE_PHYSICAL", this.physical));
			this.tabControl1.TabPages.Add(Page("FS_STORAGE_DETECTED", this.detected));
			this.Controls.Add(this.tabControl1);
			this.Name = "FsStorage";
			this.Size = new System.Drawing.Size(604, 474);
			split.SplitterDistance = 200;
			this.ResumeLayout(false);
		}
	}
}
