/*
 * Shows the station types in a sorted list and the properties of the selected type beside it. Init
 * sets up the read of CCT_STATION_TYPES, binds the list to it through a DbAssignListBox, and
 * publishes StationTypeId and PropertiesId for the PropertiesMain child. The context menu's add,
 * remove and rename items all go through that same list object. When the child reports a created
 * properties record, the handler links it to the selected station type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using AdminAPI.CC.Properties;

namespace AdminAPI.CC.StationTypes
{
	/// <summary>
	/// Station types (CCT_STATION_TYPES): the list with add, rename and remove on the left, the
	/// properties of the selected type on the right. Names are unique; the list refuses a name
	/// that is taken.
	/// </summary>
	public class StationTypesMain : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private CommonUtils.ExtendedListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private PropertiesMain propertiesMain1;
		private DbAssignListBox m_ListBox;

		public StationTypesMain()
		{
			InitializeComponent();
			AddChildView(propertiesMain1, "CUSTOMERTYPE_STATIONTYPE");
			propertiesMain1.PropertiesEvent += new PropertiesEventHandler(propertiesMain1_PropertiesEvent);
		}

		public override void Init()
		{
			// The returned handle stands for the Name and PropertiesId read of CCT_STATION_TYPES,
			// ordered by Name, with no filter; AddParFiller below fills the list from it.
			int types = AddNeededPar("CCT_STATION_TYPES", "", "Name,PropertiesId", null, "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("StationTypeId", "PropertiesId");
			// Each item shows Name and keeps Id and PropertiesId, named in the same order as the
			// StationTypeId and PropertiesId published above.
			m_ListBox.AddParFiller(types, null, "Name", "Id", "PropertiesId");
			AddAssign(m_ListBox);
			base.Init();
		}

		private void propertiesMain1_PropertiesEvent(PropertiesEventType type, decimal id)
		{
			// Only a creation is linked; any other event type leaves the station type as it is.
			if (type == PropertiesEventType.Created)
				PropertiesMain.AssignPropertiesCommon(m_Accessor.FormatParam("Slf(StationTypeId)"), id, "CCT_STATION_TYPES", null);
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The empty second argument means a new type has no parent filter, unlike user
			// profiles, which pass Par(UserId).
			m_ListBox.Insert("Name", "", "STATION_TYPE");
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "STATION_TYPE");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splitContainer1 = new SplitContainer();
			listBox1 = new CommonUtils.ExtendedListBox(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			addToolStripMenuItem = new ToolStripMenuItem();
			removeToolStripMenuItem = new ToolStripMenuItem();
			renameToolStripMenuItem = new ToolStripMenuItem();
			propertiesMain1 = new PropertiesMain();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(listBox1);
			splitContainer1.Panel2.Controls.Add(propertiesMain1);
			splitContainer1.Size = new Size(604, 474);
			splitContainer1.SplitterDistance = 201;
			listBox1.ContextMenuStrip = contextMenuStrip1;
			listBox1.Dock = DockStyle.Fill;
			listBox1.IntegralHeight = false;
			listBox1.Name = "listBox1";
			listBox1.Sorted = true;
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { addToolStripMenuItem, removeToolStripMenuItem, renameToolStripMenuItem });
			addToolStripMenuItem.ShortcutKeys = Keys.Insert;
			addToolStripMenuItem.Tag = "COMMON_ADD";
			addToolStripMenuItem.Text = "Add";
			addToolStripMenuItem.Click += new EventHandler(addToolStripMenuItem_Click);
			removeToolStripMenuItem.ShortcutKeys = Keys.Delete;
			removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			removeToolStripMenuItem.Text = "Remove";
			removeToolStripMenuItem.Click += new EventHandler(removeToolStripMenuItem_Click);
			renameToolStripMenuItem.Tag = "COMMON_RENAME";
			renameToolStripMenuItem.Text = "Rename";
			renameToolStripMenuItem.Click += new EventHandler(renameToolStripMenuItem_Click);
			propertiesMain1.Dock = DockStyle.Fill;
			propertiesMain1.Name = "propertiesMain1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(splitContainer1);
			Name = "StationTypesMain";
			Size = new Size(604, 474);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
