/*
 * Shows the SW_SYNCHRONIZATION rows in a grid sorted by Priority, with a read-only priority column
 * and a port combo filled from the CCT_PORTS rows. Init registers both tables with AddNeededPar,
 * binds the grid to the first and adds the columns. The context menu then adds, removes and
 * reorders rows through that bound grid. Because the Priority cell is read-only, Up and Down are
 * the only way the menu changes the order. Init must have run before any menu handler, since every
 * handler uses m_Grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Sw
{
	/// <summary>
	/// Clock synchronization of the exchange: the ports it takes its clock from, in the order of
	/// Priority. A port is added at the end, moved up or down, or removed.
	/// </summary>
	public class SwSynchronization : DbBasicView
	{
		private IContainer components;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem upToolStripMenuItem;
		private ToolStripMenuItem downToolStripMenuItem;

		/// <summary>
		/// Set in Init. The menu handlers work on the selected row through this grid.
		/// </summary>
		private DbAssignFastDataGrid m_Grid;
		/// <summary>
		/// Handles returned by AddNeededPar. They name the tables when the grid is bound and when
		/// the port combo is filled.
		/// </summary>
		private int m_Sync;
		private int m_Ports;

		public SwSynchronization()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			m_Sync = AddNeededPar("SW_SYNCHRONIZATION", "", "", null, "Priority");
			// Only the ports that can give a clock: ISDN (DSS1) and Cornet.
			m_Ports = AddNeededPar("CCT_PORTS", "", "Id,Name,StackId", "StackId='DSS1' OR StackId='CORNET'", "Name");
			// The grid is bound to the synchronization table, and Order makes its rows appear by
			// Priority.
			m_Grid = Assign(fastDataGrid1, null, m_Sync);
			m_Grid.Order = "Priority";

			FastDataGridItem it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "SW_SYNC_PRIORITY";
			it.ColumnName = "Priority";
			it.Width = 60;
			it.ReadOnly = true;
			fastDataGrid1.Items.Add(it);

			DbFastDataGridComboBox port = new DbFastDataGridComboBox(m_Grid);
			port.HeaderText = "NS_HW_PORT";
			port.IsTextNational = true;
			port.ColumnName = "PortId";
			port.Width = 200;
			// The combo shows each port's Name and stores that port's Id in the PortId column.
			port.AddParFiller(m_Ports, "Name", "Id");
			fastDataGrid1.Items.Add(port);

			// The base Init is called only after the grid and both columns are set up.
			base.Init();
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new row is always placed after the last one, so it goes to the end of the order.
			m_Grid.InsertInTheEnd(string.Empty, null, null);
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.RemoveSelectedRow();
		}

		private void upToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.ChangeSelectedRowOrderUp();
		}

		private void downToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.ChangeSelectedRowOrderDown();
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Remove, Up and Down act on the selected row, so they are disabled when there is
			// none. Add stays enabled.
			bool sel = fastDataGrid1.GetSelectedRow() != null;
			removeToolStripMenuItem.Enabled = sel;
			upToolStripMenuItem.Enabled = sel;
			downToolStripMenuItem.Enabled = sel;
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
			this.fastDataGrid1 = new FastDataGrid();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.upToolStripMenuItem = new ToolStripMenuItem();
			this.downToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.addToolStripMenuItem, this.removeToolStripMenuItem, this.upToolStripMenuItem, this.downToolStripMenuItem});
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
			this.upToolStripMenuItem.Name = "upToolStripMenuItem";
			this.upToolStripMenuItem.Tag = "COMMON_UP";
			this.upToolStripMenuItem.Text = "Up";
			this.upToolStripMenuItem.Click += new EventHandler(this.upToolStripMenuItem_Click);
			this.downToolStripMenuItem.Name = "downToolStripMenuItem";
			this.downToolStripMenuItem.Tag = "COMMON_DOWN";
			this.downToolStripMenuItem.Text = "Down";
			this.downToolStripMenuItem.Click += new EventHandler(this.downToolStripMenuItem_Click);
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.SelectWholeRow = true;
			// 
			// SwSynchronization
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "SwSynchronization";
			this.Size = new Size(604, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
