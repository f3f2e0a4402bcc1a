/*
 * Shows the records of one table in a grid: first the read-only record name, then the destination
 * columns that CCDest adds for the kinds the mask allows. Init registers the table parameter and
 * the destination parameters, then binds the grid and builds its columns. The context menu adds a
 * row under a unique name, or removes or renames the selected row. Remove and rename are disabled
 * when no row is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI
{
	/// <summary>
	/// Grid of a table whose records are named (a name or a number, unique in the table) and name a
	/// destination of the kinds the mask allows. The name is given on adding or changing it; one
	/// that is listed already is refused with its message.
	/// </summary>
	public class DestNamesGrid : DbBasicView
	{
		string m_Table;
		string m_NameColumn;
		string m_NameText;
		uint m_Mask;
		int m_Records;
		int m_DestPar;
		public DbAssignFastDataGrid m_Grid;
		private IContainer components;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;

		public DestNamesGrid(string table, string name_column, string name_text, uint mask)
		{
			m_Table = table;
			m_NameColumn = name_column;
			m_NameText = name_text;
			m_Mask = mask;
			InitializeComponent();
		}

		public override void Init()
		{
			m_Records = AddNeededPar(m_Table, "", "", null, m_NameColumn);
			m_DestPar = CCDest.AddParams(this);

			m_Grid = Assign(fastDataGrid1, null, m_Records);
			FastDataGridItem number = new FastDataGridItem();
			number.ColumnName = m_NameColumn;
			number.HeaderText = m_NameText;
			// Read-only, so the name changes only through the Rename menu item.
			number.ReadOnly = true;
			number.Width = 150;
			m_Grid.m_Grid.Items.Add(number);
			CCDest.AddToFastDataGrid(m_Grid, 1, m_Mask, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.InsertUnicateNameRow("", m_NameColumn);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.RemoveSelectedRow();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.RenameSelectedRow(m_NameColumn);
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Checked each time the menu opens, so the items follow the current selection.
			bool selected = fastDataGrid1.GetSelectedRow() != null;
			removeToolStripMenuItem.Enabled = selected;
			renameToolStripMenuItem.Enabled = selected;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the context menu, so disposing it releases the menu as well.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.fastDataGrid1 = new FastDataGrid();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.renameToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.TabIndex = 0;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem, this.renameToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Rename";
			this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = GetType().Name;
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
