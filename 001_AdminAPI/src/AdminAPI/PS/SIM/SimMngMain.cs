/*
 * Shows the SIM list in the upper grid (name, SIM number, phone number) and provides the selected
 * row's SimNum as this view's own parameter. When an exchange is connected, an AssignSimBoards
 * ties that SimNum to the detection info and the port configuration to fill the boards control and
 * the label below it. Offline, the boards control is hidden and only the not-detected label
 * remains. The context menu adds, renames and removes rows through the grid assignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using BraviLor;
using BraviLor.Sim;

namespace AdminAPI.PS.SIM
{
	/// <summary>
	/// SIM management: the SIM cards known to the exchange (name, SIM number, phone number) and,
	/// for the chosen one, the board and module where the exchange has detected it.
	/// </summary>
	public class SimMngMain : DbBasicView
	{
		private IContainer components;
		private SplitContainer splitContainer1;
		private FastDataGrid fastDataGrid1;
		private Label labelDetected;
		private Boards boards1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;

		/// <summary>
		/// The grid assignment created in Init; the menu handlers act on rows through it.
		/// </summary>
		private DbAssignFastDataGrid m_Grid;
		/// <summary>
		/// Parameter handle for the SIM table, which the grid is bound to.
		/// </summary>
		private int m_Sims;

		public SimMngMain()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			m_Sims = AddNeededPar("GSMT_SIM", "", "", null, "Name");
			m_Grid = Assign(fastDataGrid1, null, m_Sims);
			m_Grid.AddProvidedPar("SimNum", "SimNum");
			// The AssignSimBoards built below is given Slf(SimNum), which refers to this
			// self-provided value.
			SetProvidedParAsSelf("SimNum");

			// Columns appear in the order they are added, and HeaderText values are text keys
			// because IsTextNational is set.
			FastDataGridItem it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "COMMON_NAME";
			it.ColumnName = "Name";
			it.Width = 150;
			fastDataGrid1.Items.Add(it);
			it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "NS_HW_BOARD_PRINT_SIM_NUM";
			it.ColumnName = "SimNum";
			it.Width = 150;
			fastDataGrid1.Items.Add(it);
			it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "SIM_PHONE_NUMBER";
			it.ColumnName = "PhoneNum";
			it.Width = 120;
			fastDataGrid1.Items.Add(it);

			// Where the SIM sits is known only from the detection of a connected exchange.
			if (WrapperMain.IsConnected)
			{
				// Detection info is read by Port and SimNum, and the port configuration supplies
				// the unit, board and physical key columns that locate that port.
				int info = AddNeededPar("GSMT_INFO", "", "Port,SimNum");
				int ports = AddNeededPar("NS_PORT_CFG", "", "VirtAddr,Key_Unit,Key_Board,PhysKey_Id,PhysKey_Type");
				AddAssign(new AssignSimBoards(this, info, ports, "Slf(SimNum)", boards1, labelDetected));
			}
			else
			{
				boards1.Visible = false;
				// With no connection the label keeps the not-detected text key in place of the
				// hidden boards control.
				labelDetected.Tag = "NS_SIM_NOT_DETECTED_IN_HW";
			}

			// Called last, once every needed parameter and assign above has been registered.
			base.Init();
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Adds a row whose Name is made unique, starting from an empty base name.
			m_Grid.InsertUnicateNameRow(string.Empty, "Name");
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.RenameSelectedRow("Name");
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Grid.RemoveSelectedRow();
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Rename and Remove need a selected row, while Add stays enabled even with an empty
			// grid.
			bool sel = fastDataGrid1.GetSelectedRow() != null;
			renameToolStripMenuItem.Enabled = sel;
			removeToolStripMenuItem.Enabled = sel;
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
			this.splitContainer1 = new SplitContainer();
			this.fastDataGrid1 = new FastDataGrid();
			this.labelDetected = new Label();
			this.boards1 = new Boards();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.renameToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.addToolStripMenuItem, this.renameToolStripMenuItem, this.removeToolStripMenuItem});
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
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.SelectWholeRow = true;
			// 
			// labelDetected
			// 
			this.labelDetected.Dock = DockStyle.Top;
			this.labelDetected.Name = "labelDetected";
			this.labelDetected.Size = new Size(604, 20);
			this.labelDetected.Tag = "NS_SIM_NOT_DETECTED_IN_HW";
			this.labelDetected.Text = "";
			// 
			// boards1
			// 
			this.boards1.Dock = DockStyle.Fill;
			this.boards1.Name = "boards1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.fastDataGrid1);
			this.splitContainer1.Panel2.Controls.Add(this.boards1);
			this.splitContainer1.Panel2.Controls.Add(this.labelDetected);
			this.splitContainer1.Size = new Size(604, 474);
			this.splitContainer1.SplitterDistance = 200;
			// 
			// SimMngMain
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "SimMngMain";
			this.Size = new Size(604, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
