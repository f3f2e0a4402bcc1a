/*
 * Shows the NM_NOTIFICATION rows in a list box and lets the user add, remove and rename them from
 * a context menu. Init binds the list to that table and makes it supply the NmNotifyId parameter
 * from the Id column; the menu handlers then act through the same list object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI.Coll
{
	public class CollNmEventList : Wrapper.DbBasicView
	{
		Wrapper.DbAssignListBox m_List;
		/// <summary>
		/// Index returned by AddNeededPar for the NM_NOTIFICATION request, passed on to the list's
		/// filler.
		/// </summary>
		int m_Events;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;

		public CollNmEventList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override void Init()
		{
			// Requests NM_NOTIFICATION with only its Id and Name columns, which are the two the
			// filler below reads.
			m_Events = AddNeededPar("NM_NOTIFICATION", "", "Id,Name");
			m_List = new Wrapper.DbAssignListBox(this, listBox1, null);
			// Par(NmNotifyId), as read by the parameter selections, comes from here: the filler
			// takes it from the Id column and shows Name.
			m_List.AddProvidedPars(new string[]{ "NmNotifyId" });
			m_List.AddParFiller(m_Events, null, "Name", new string[] { "Id" } );
			AddAssign(m_List);
			base.Init();
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A new notification starts from an empty Name entered under the
			// COLL_NM_EVENT_LIST_DIALOG_LABEL prompt, with all four MessageFlags columns set to
			// BY_SETTINGS.
			m_List.Insert("Name", string.Empty,"COLL_NM_EVENT_LIST_DIALOG_LABEL",
				new Wrapper.DbColFill("MessageFlags_EMAIL", "BY_SETTINGS"),
				new Wrapper.DbColFill("MessageFlags_SAVE", "BY_SETTINGS"),
				new Wrapper.DbColFill("MessageFlags_SIP", "BY_SETTINGS"),
				new Wrapper.DbColFill("MessageFlags_EXTERNAL", "BY_SETTINGS")
				);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Acts on the row the list currently points at, as Rename does.
			m_List.Delete();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_List.Rename("Name", "COLL_NM_EVENT_LIST_DIALOG_LABEL");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(604, 472);
			this.listBox1.TabIndex = 0;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addToolStripMenuItem,
				this.removeToolStripMenuItem,
				this.renameToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Rename";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// CollNmEventList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.listBox1);
			this.Name = "CollNmEventList";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
