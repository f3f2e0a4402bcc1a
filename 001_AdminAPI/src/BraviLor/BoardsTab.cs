/*
 * The constructor links boards1 back to this page and makes the parameter view and the port tab
 * child views of boards1. Init hands the jump parameter on to boards1 before the base
 * initialisation. SelectTab switches pages by index, and the print button prints from the data in
 * boards1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;
using AdminAPI.CC.Ports;

namespace BraviLor
{
	/// <summary>
	/// Hardware page: the case with its boards and the chosen board's parameters on the first tab,
	/// the port picked on a board on the second (Boards switches to it on a double click), and the
	/// boards the exchange has detected on the third. A jump row (Rack, Case, Board, Unit) from the
	/// port list goes on to Boards.
	/// </summary>
	public class BoardsTab : DbBasicView
	{
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private SplitContainer splitContainer1;
		private Boards boards1;
		private BoardPar boardPar1;
		private PortsTab portsTab1;
		private BoardsDet boardsDet1;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonPrint;

		public BoardsTab()
		{
			InitializeComponent();
			boards1.m_BoardsTab = this;
			// The parameters and the port tab read Rack, Case, Board, Unit and PortId that Boards
			// provides for its selection.
			boards1.AddChildView(boardPar1);
			boards1.AddChildView(portsTab1);
		}

		public override void Init()
		{
			// A jump parameter set on this page goes to boards1, whose selection the child views
			// follow.
			boards1.SetJumpParameter(m_JumpParameter);
			base.Init();
		}

		/// <summary>
		/// Shows the tab of the given index: 0 boards, 1 the selected port, 2 detected boards.
		/// </summary>
		public void SelectTab(int index)
		{
			// An index outside the pages is ignored; with three pages, 3 or -1 leaves the current
			// tab in place.
			if (index >= 0 && index < tabControl1.TabPages.Count)
				tabControl1.SelectedIndex = index;
		}

		private void toolStripButtonPrint_Click(object sender, EventArgs e)
		{
			PrintBoards print = new PrintBoards(boards1, new DbAccessor(this));
			print.Print();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The pages are added in the order boards, port, detected, which gives SelectTab its
		/// indices 0, 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.splitContainer1 = new SplitContainer();
			this.boards1 = new Boards();
			this.boardPar1 = new BoardPar();
			this.portsTab1 = new PortsTab();
			this.boardsDet1 = new BoardsDet();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButtonPrint = new ToolStripButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.Add(this.toolStripButtonPrint);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Dock = DockStyle.Top;
			// 
			// toolStripButtonPrint
			// 
			this.toolStripButtonPrint.Name = "toolStripButtonPrint";
			this.toolStripButtonPrint.Tag = "COMMON_PRINT";
			this.toolStripButtonPrint.Text = "Print";
			this.toolStripButtonPrint.Click += new EventHandler(this.toolStripButtonPrint_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.boards1);
			this.splitContainer1.Panel2.Controls.Add(this.boardPar1);
			this.splitContainer1.Size = new Size(596, 448);
			this.splitContainer1.SplitterDistance = 260;
			// 
			// boards1
			// 
			this.boards1.AutoScroll = true;
			this.boards1.Dock = DockStyle.Fill;
			this.boards1.Name = "boards1";
			// 
			// boardPar1
			// 
			this.boardPar1.AutoScroll = true;
			this.boardPar1.Dock = DockStyle.Fill;
			this.boardPar1.Name = "boardPar1";
			// 
			// portsTab1
			// 
			this.portsTab1.Dock = DockStyle.Fill;
			this.portsTab1.Name = "portsTab1";
			// 
			// boardsDet1
			// 
			this.boardsDet1.Dock = DockStyle.Fill;
			this.boardsDet1.Name = "boardsDet1";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.splitContainer1);
			this.tabPage1.Controls.Add(this.toolStrip1);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Tag = "NS_HW_BOARDS";
			this.tabPage1.Text = "Boards";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.portsTab1);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Tag = "NS_HW_PORT";
			this.tabPage2.Text = "Port";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.boardsDet1);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Tag = "NS_HW_DETECTED";
			this.tabPage3.Text = "Detected";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Alignment = TabAlignment.Bottom;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(604, 474);
			// 
			// BoardsTab
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.tabControl1);
			this.Name = "BoardsTab";
			this.Size = new Size(604, 474);
			this.toolStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
