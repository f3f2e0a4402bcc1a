/*
 * Context-menu control over a tree of storages. The constructor fills the image list and the
 * add-storage submenu from the storage services. Init registers the four storage tables and hands
 * the tree and the add-map item to assign objects. The menu handlers pass the selected node's ids
 * to the tree assign, which does the database work. The tree assign is created in Init, so every
 * handler except the opening one needs Init to have run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.Zenlavik;

namespace AdminAPI.Fs
{
	/// <summary>
	/// Tree of the logical storages (one per service) with the physical storages each is mapped
	/// onto, in order. The selected node provides LogStorageId, LogStorageService, LogStorageMapId
	/// and PhyStorageId (-1 where none) to the views under it.
	/// </summary>
	public class FsStorageLogicalTree : DbBasicView
	{
		/// <summary>
		/// Indexes returned by AddNeededPar for the four storage tables, kept public so other code
		/// can reach the same parameters.
		/// </summary>
		public int m_PhysicalStorages;
		public int m_DetectedStorages;
		public int m_LogicalStorages;
		public int m_LogicalStorageMaps;

		private FsStorageLogicalTreeAssign m_TreeAssign;
		private System.ComponentModel.IContainer components;
		private TreeView treeView1;
		private ImageList imageList1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addStorageToolStripMenuItem;
		private ToolStripMenuItem addMapToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem removeAllToolStripMenuItem;
		private ToolStripMenuItem expandAllToolStripMenuItem;
		private ToolStripMenuItem collapseAllToolStripMenuItem;

		public FsStorageLogicalTree()
		{
			// InitializeComponent must come first, because the loop below fills imageList1 and
			// addStorageToolStripMenuItem, which it creates.
			InitializeComponent();
			// service icons first, indexed by ZenlavikStorageService (blank where there is none)
			foreach (ZenlavikStorageService service in Enum.GetValues(typeof(ZenlavikStorageService)))
			{
				Image image = ZenlavikStorageAddr.GetServiceSmallImage(service);
				// A blank 16x16 bitmap is added where a service has no image, so each later
				// service keeps its own image index.
				imageList1.Images.Add(image ?? new Bitmap(16, 16));
				FsStorageAddMenuItem item = new FsStorageAddMenuItem(ZenlavikStorageAddr.ServiceToDbEnumValue(service),
					ZenlavikStorageAddr.GetServiceNationalName(service), image);
				// The tag is the text key of the service; for example, a Service value of 3 gives
				// FS_LOGICAL_STORAGE_SERVICE_3.
				item.Tag = "FS_LOGICAL_STORAGE_SERVICE_" + item.Service;
				item.Click += new EventHandler(addStorageItem_Click);
				addStorageToolStripMenuItem.DropDownItems.Add(item);
			}
		}

		public override void Init()
		{
			m_PhysicalStorages = AddNeededPar("FS_PHYSICAL_STORAGE", string.Empty, string.Empty);
			m_DetectedStorages = AddNeededPar("FS_DETECTED_STORAGE", string.Empty, string.Empty);
			m_LogicalStorages = AddNeededPar("FS_LOGICAL_STORAGE", string.Empty, string.Empty);
			m_LogicalStorageMaps = AddNeededPar("FS_LOGICAL_STORAGE_MAP", string.Empty, string.Empty);
			m_TreeAssign = new FsStorageLogicalTreeAssign(this, treeView1);
			AddAssign(m_TreeAssign);
			AddAssign(new FsStorageMapMenuItemAssign(this, addMapToolStripMenuItem, new EventHandler(addMapItem_Click)));
			base.Init();
		}

		private FsStorageTreeNode SelectedNode
		{
			get { return treeView1.SelectedNode as FsStorageTreeNode; }
		}

		private void addStorageItem_Click(object sender, EventArgs e)
		{
			m_TreeAssign.AddStorage(((FsStorageAddMenuItem)sender).Service);
		}

		private void addMapItem_Click(object sender, EventArgs e)
		{
			// With no selected node nothing is added; the clicked item's own text is what AddMap
			// receives.
			if (SelectedNode != null)
				m_TreeAssign.AddMap(SelectedNode.StorageId, ((ToolStripItem)sender).Text);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FsStorageTreeNode node = SelectedNode;
			if (node == null)
				return;
			// A map node removes only that mapping by MapId; any other node removes its storage by
			// StorageId.
			if (node.Type == FsStorageNodeType.Map)
				m_TreeAssign.RemoveMap(node.MapId);
			else
				m_TreeAssign.RemoveStorage(node.StorageId);
		}

		private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_TreeAssign.RemoveAllStorages();
		}

		private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_TreeAssign.ExpandAll();
		}

		private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_TreeAssign.CollapseAll();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only add-map and remove depend on a selection; remove all, expand and collapse stay
			// enabled.
			addMapToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = SelectedNode != null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tag and Text both start as the given key. A null handler leaves the item with no click
		/// action, as for the two submenu parents.
		/// </summary>
		private ToolStripMenuItem MenuItem(string tag, EventHandler click)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			item.Tag = tag;
			item.Text = tag;
			if (click != null)
				item.Click += click;
			return item;
		}

		/// <summary>
		/// HideSelection is off so the selected node stays highlighted while focus is in the
		/// context menu, whose actions work on that node.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeView1 = new TreeView();
			this.imageList1 = new ImageList(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addStorageToolStripMenuItem = MenuItem("FS_STORAGE_ADD_STORAGE", null);
			this.addMapToolStripMenuItem = MenuItem("FS_STORAGE_ADD_MAP", null);
			this.removeToolStripMenuItem = MenuItem("COMMON_REMOVE", new EventHandler(this.removeToolStripMenuItem_Click));
			this.removeAllToolStripMenuItem = MenuItem("COMMON_REMOVE_ALL", new EventHandler(this.removeAllToolStripMenuItem_Click));
			this.expandAllToolStripMenuItem = MenuItem("COMMON_EXPAND_ALL", new EventHandler(this.expandAllToolStripMenuItem_Click));
			this.collapseAllToolStripMenuItem = MenuItem("COMMON_COLLAPSE_ALL", new EventHandler(this.collapseAllToolStripMenuItem_Click));
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new Size(16, 16);
			this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Name = "treeView1";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addStorageToolStripMenuItem,
				this.addMapToolStripMenuItem, this.removeToolStripMenuItem, this.removeAllToolStripMenuItem,
				new ToolStripSeparator(), this.expandAllToolStripMenuItem, this.collapseAllToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.treeView1);
			this.Name = "FsStorageLogicalTree";
			this.Size = new Size(200, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
