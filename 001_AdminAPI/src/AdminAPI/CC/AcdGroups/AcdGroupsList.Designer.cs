using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI.CC.AcdGroups
{
	public class AcdGroupsList: Wrapper.DbBasicView
	{
		#region Varaibles

		private Wrapper.DbAssignListBox m_ListBox;
		private int m_AcdGroups;

		private System.ComponentModel.IContainer components;
		private CommonUtils.ExtendedListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem defaultToolStripMenuItem;
		private ToolStripMenuItem aktualizovatToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;

		#endregion

		public AcdGroupsList()
			: base()
		{
            InitializeComponent();
		}

		#region Database
		/// <summary>
		/// This function is called when the control is added into the CBListBox
		/// Here is the control supposed to specify all needed parameters, etc...
		/// </summary>
		public override void Init()
		{
			// add all needed parameters
			m_AcdGroups = AddNeededPar("CCT_ACD_GROUPS", "", "Name");

			// charakteristika tridy:
			m_ListBox = new Wrapper.DbAssignListBox(this, listBox1, null);
			m_ListBox.AddProvidedPars(new string[]{"AcdGroupId"});
			m_ListBox.AddParFiller(m_AcdGroups, null, "Name", new string[]{"Id"});
			AddAssign(m_ListBox);
		}

		#endregion

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Insert("Name", "", "ACD_GROUPS_0", new Wrapper.DbColFill[0]);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = m_ListBox.GetSelectedRow();
			if (row==null) return;
            AdminAPI.CC.Delete.CCDeleteDb.DeleteDestObjectWithRecords(Accessor, row,
                "ACD_GROUP", "CCT_ACD_GROUPS_RECORDS", "AcdGroups_ParentTabId", null);
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "ACD_GROUPS_0");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new CommonUtils.ExtendedListBox(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.renameToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.defaultToolStripMenuItem = new ToolStripMenuItem();
			this.aktualizovatToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// listBox1
			//
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.Dock = DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.IntegralHeight = false;
			this.listBox1.Location = new Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(604, 474);
			this.listBox1.Sorted = true;
			this.listBox1.TabIndex = 1;
			//
			// contextMenuStrip1
			//
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.addToolStripMenuItem,
				this.removeToolStripMenuItem,
				this.renameToolStripMenuItem,
				this.toolStripSeparator1,
				this.defaultToolStripMenuItem,
				this.aktualizovatToolStripMenuItem,
				this.copyToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(153, 164);
			//
			// addToolStripMenuItem
			//
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.ShortcutKeys = Keys.Insert;
			this.addToolStripMenuItem.Size = new Size(152, 22);
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Přidat";
			this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
			//
			// removeToolStripMenuItem
			//
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.ShortcutKeys = Keys.Delete;
			this.removeToolStripMenuItem.Size = new Size(152, 22);
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Odebrat";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			//
			// renameToolStripMenuItem
			//
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new Size(152, 22);
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Přejmenovat";
			this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(149, 6);
			this.toolStripSeparator1.Visible = false;
			//
			// defaultToolStripMenuItem
			//
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new Size(152, 22);
			this.defaultToolStripMenuItem.Tag = "COMMON_DEFAULT";
			this.defaultToolStripMenuItem.Text = "Default";
			this.defaultToolStripMenuItem.Visible = false;
			//
			// aktualizovatToolStripMenuItem
			//
			this.aktualizovatToolStripMenuItem.Name = "aktualizovatToolStripMenuItem";
			this.aktualizovatToolStripMenuItem.Size = new Size(152, 22);
			this.aktualizovatToolStripMenuItem.Tag = "COMMON_UPDATE";
			this.aktualizovatToolStripMenuItem.Text = "Aktualizovat";
			this.aktualizovatToolStripMenuItem.Visible = false;
			//
			// copyToolStripMenuItem
			//
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new Size(152, 22);
			this.copyToolStripMenuItem.Tag = "COMMON_COPY";
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Visible = false;
			//
			// AcdGroupsList
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.listBox1);
			this.Name = "AcdGroupsList";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
