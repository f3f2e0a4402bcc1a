/*
 * Lists the cause groups by name and lets the user add, remove and rename them through a context
 * menu; the selected row's Id is provided as CauseObjectId to the views that depend on it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Causes
{
	/// <summary>
	/// List of the cause groups (CCT_CAUSE_OBJECTS); the selected group's Id is provided as
	/// CauseObjectId to the property view.
	/// </summary>
	public class CausesObjectList : DbBasicView
	{
		private DbAssignListBox m_ListBox;
		private IContainer components;
		private ListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;

		public CausesObjectList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// The returned index links the list filling below to the CCT_CAUSE_OBJECTS data,
			// loaded with no filter.
			int par = AddNeededPar("CCT_CAUSE_OBJECTS", "", "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("CauseObjectId");
			m_ListBox.AddParFiller(par, null, "Name", "Id");
			AddAssign(m_ListBox);
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Insert("Name", "", "CAUSE_OBJECTS_0");
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "CAUSE_OBJECTS_0");
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Remove and Rename act on the selected group, so both are disabled when no row is
			// selected.
			removeToolStripMenuItem.Enabled = renameToolStripMenuItem.Enabled = m_ListBox.GetSelectedRow() != null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.listBox1 = new ListBox();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.renameToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.Dock = DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.IntegralHeight = false;
			this.listBox1.Name = "listBox1";
			this.listBox1.Sorted = true;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem, this.renameToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Přidat";
			this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Odebrat";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Přejmenovat";
			this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.listBox1);
			this.Name = "CausesObjectList";
			this.Size = new System.Drawing.Size(201, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
