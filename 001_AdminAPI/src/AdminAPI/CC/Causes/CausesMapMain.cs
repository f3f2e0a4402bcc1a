/*
 * Builds the cause maps page from three views: a split container holds the list of maps on the
 * left and the items of the selected map on the right. The list provides the selected map's Id as
 * CauseMapId, and the property view filters both its map header and its item grid by
 * Par(CauseMapId), so a new selection on the left reloads the right. Edits on the right go through
 * the inherited accessor in Begin, Insert or Delete, End order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Causes
{
	/// <summary>
	/// Cause maps page: the maps (CPT_CAUSE_MAP) on the left, the items of the selected map on the
	/// right; each item maps a cause of the exchange to the Q.850 cause, GSM cause and SIP answer
	/// sent out, each used when its valid flag (CPT_E_CAUSE_MAP_FLAGS) is set.
	/// </summary>
	public class CausesMapMain : DbBasicView
	{
		private SplitContainer splitContainer1;
		private CausesMapList causesMapList1;
		private CausesMapProp causesMapProp1;

		public CausesMapMain()
		{
			InitializeComponent();
			// Registers the item view as a child of the list so the CauseMapId the list provides
			// reaches it; this has to follow InitializeComponent, which creates both views.
			causesMapList1.AddChildView(causesMapProp1);
		}

		/// <summary>
		/// FixedPanel.Panel1 keeps the list at its 201-pixel width when the page is resized, so
		/// only the item side grows.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer1 = new SplitContainer();
			this.causesMapList1 = new CausesMapList();
			this.causesMapProp1 = new CausesMapProp();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.causesMapList1);
			this.splitContainer1.Panel2.Controls.Add(this.causesMapProp1);
			this.splitContainer1.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.SplitterDistance = 201;
			this.causesMapList1.Dock = DockStyle.Fill;
			this.causesMapList1.Name = "causesMapList1";
			this.causesMapProp1.Dock = DockStyle.Fill;
			this.causesMapProp1.Name = "causesMapProp1";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "CausesMapMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// List of the cause maps; the selected map's Id is provided as CauseMapId.
	/// </summary>
	public class CausesMapList : DbBasicView
	{
		private DbAssignListBox m_ListBox;
		private IContainer components;
		private ListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;

		public CausesMapList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Loads the cause map table with no filter; the returned index ties the list filling
			// below to that data.
			int par = AddNeededPar("CPT_CAUSE_MAP", "", "Name");
			m_ListBox = new DbAssignListBox(this, listBox1, null);
			// The selected row becomes CauseMapId for the child views, which is what CausesMapProp
			// filters on.
			m_ListBox.AddProvidedPars("CauseMapId");
			m_ListBox.AddParFiller(par, null, "Name", "Id");
			AddAssign(m_ListBox);
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Insert("Name", "", "CAUSE_MAP_NAME");
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Delete();
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_ListBox.Rename("Name", "CAUSE_MAP_NAME");
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Remove and Rename act on a selected map, so they are disabled when none is chosen;
			// Add stays enabled.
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.listBox1);
			this.Name = "CausesMapList";
			this.Size = new System.Drawing.Size(201, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Items of one cause map (CPT_CAUSE_MAP_ITEM); a Q.850 or GSM cause outside 0-127 and a SIP
	/// answer outside 400-699 are not taken.
	/// </summary>
	public class CausesMapProp : DbBasicView
	{
		internal DbAssignFastDataGrid m_Grid;
		private IContainer components;
		private Label labelName;
		private Label labelNameValue;
		private FastDataGrid fastDataGrid1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;

		public CausesMapProp()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Both the map header and its items are loaded with the Par(CauseMapId) filter, so
			// they follow the map chosen in the list.
			int map = AddNeededPar("CPT_CAUSE_MAP", "Par(CauseMapId)", "");
			int items = AddNeededPar("CPT_CAUSE_MAP_ITEM", "Par(CauseMapId)", "");
			int causes = AdminAPI.CC.Common.DbFastDataGridCause.AddParams(this);

			Assign(labelNameValue, labelName, map, "Name");

			// m_Grid has to be assigned before AddNumber and AddCheck run, since both add their
			// columns to it.
			m_Grid = Assign(fastDataGrid1, null, items);
			AdminAPI.CC.Common.DbFastDataGridCause cause = new AdminAPI.CC.Common.DbFastDataGridCause(m_Grid, causes, true);
			cause.HeaderText = "CAUSE_OBJECTS_CAUSE";
			cause.ColumnName = "CauseValue";
			cause.Width = 200;
			m_Grid.m_Grid.Items.Add(cause);
			AddNumber("CAUSE_MAP_Q850", "Q850Cause", 0, 127);
			AddCheck("CAUSE_MAP_Q850_VALID", "Flags_Q850_VALID");
			AddNumber("CAUSE_MAP_GSM", "GsmCause", 0, 127);
			AddCheck("CAUSE_MAP_GSM_VALID", "Flags_GSM_VALID");
			AddNumber("CAUSE_MAP_SIP", "SipCode", 400, 699);
			AddCheck("CAUSE_MAP_SIP_VALID", "Flags_SIP_VALID");
		}

		/// <summary>
		/// Adds a 70-pixel number column whose MinNumber and MaxNumber bound the value, for example
		/// 400 and 699 for SipCode.
		/// </summary>
		private void AddNumber(string header, string column, long min, long max)
		{
			FastDataGridNumber item = new FastDataGridNumber();
			item.HeaderText = header;
			item.ColumnName = column;
			item.Width = 70;
			item.MinNumber = min;
			item.MaxNumber = max;
			m_Grid.m_Grid.Items.Add(item);
		}

		private void AddCheck(string header, string column)
		{
			FastDataGridCheck item = new FastDataGridCheck();
			item.HeaderText = header;
			item.ColumnName = column;
			item.Width = 50;
			m_Grid.m_Grid.Items.Add(item);
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_Accessor.Begin(null);
			// A new item starts with the cause NORMAL_CALL_CLEARING; Begin and End wrap the insert
			// as they wrap the delete below.
			m_Accessor.Insert("CPT_CAUSE_MAP_ITEM", "Par(CauseMapId)", new DbColFill("CauseValue", "NORMAL_CALL_CLEARING"));
			m_Accessor.End();
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = fastDataGrid1.GetSelectedRow();
			// With no row selected the menu item does nothing and Begin is not called.
			if (row == null)
				return;
			m_Accessor.Begin(null);
			m_Accessor.Delete(row);
			m_Accessor.End();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the context menu, so disposing it releases the menu too.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.labelName = new Label();
			this.labelNameValue = new Label();
			this.fastDataGrid1 = new FastDataGrid();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new ToolStripMenuItem();
			this.removeToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(100, 16);
			this.labelName.Tag = "COMMON_NAME";
			this.labelName.Text = "Name";
			this.labelNameValue.Location = new System.Drawing.Point(120, 16);
			this.labelNameValue.Name = "labelNameValue";
			this.labelNameValue.Size = new System.Drawing.Size(250, 16);
			this.fastDataGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid1.BorderStyle = BorderStyle.FixedSingle;
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.Location = new System.Drawing.Point(16, 44);
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.Size = new System.Drawing.Size(560, 410);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelNameValue);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "CausesMapProp";
			this.Size = new System.Drawing.Size(590, 474);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
