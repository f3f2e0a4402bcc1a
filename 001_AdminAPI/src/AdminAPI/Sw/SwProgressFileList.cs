/*
 * Lists the file sources from SW_PROGRESS_SOURCE, filtered to Source='FILE', and provides the
 * selected entry as SourceId. The context menu adds, renames and deletes entries through the
 * list-box assignment. Rename and Remove are enabled only while a row is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Sw
{
	/// <summary>
	/// List of file sources, the SW_PROGRESS_SOURCE rows with Source='FILE'; the selected one is
	/// provided as SourceId to SwProgressFileProp, which links its files per language.
	/// </summary>
	public class SwProgressFileList : DbBasicView
	{
		/// <summary>
		/// The list-box assignment built in Init; every menu handler goes through it.
		/// </summary>
		private DbAssignListBox m_ListBox;
		private IContainer components;
		private ListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;

		public SwProgressFileList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// The filter keeps only file sources, so rows with any other Source never appear in
			// this list.
			int files = AddNeededPar("SW_PROGRESS_SOURCE", string.Empty, string.Empty, "Source='FILE'", "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars("SourceId");
			// Fills the list from the filtered rows, using the Name and Id columns.
			m_ListBox.AddParFiller(files, null, "Name", "Id");
			AddAssign(m_ListBox);
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// new rows get Source=FILE so that they pass the list's filter
			m_ListBox.Insert("Name", "", "SW_PROGRESS_FILE_DIALOG_ADD", new DbColFill("Source", "FILE"));
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Renaming uses the same dialog text key as adding.
			m_ListBox.Rename("Name", "SW_PROGRESS_FILE_DIALOG_ADD");
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletes the selected source row.
			m_ListBox.Delete();
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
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
			this.renameToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.Dock = DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.IntegralHeight = false;
			this.listBox1.Name = "listBox1";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.renameToolStripMenuItem, this.removeToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Rename";
			this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.listBox1);
			this.Name = "SwProgressFileList";
			this.Size = new System.Drawing.Size(200, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
