/*
 * Provides reusable views for pages of routing objects. RoutingObjectsMain puts a list view and a
 * property view side by side and makes the property view a child of the list. RoutingObjectsList
 * provides the selected row's Id under a chosen name. RoutingRecordsProp and RoutingObjectProp
 * read that same name from their parent, to show the object's ordered destination records or its
 * own row. Removing from the list deletes directly when no destination type is set; otherwise it
 * goes through CCDeleteDests.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC
{
    /// <summary>
    /// Name list of one routing object table (ring groups, sets, DISA, ...). The selected row's Id
    /// is provided to the child views under the given name. Objects are removed through
    /// CCDeleteDests, which asks first when other records still route to them.
    /// </summary>
    public class RoutingObjectsList : DbBasicView
    {
        protected DbAssignListBox m_ListBox;
        protected int m_Objects;
        protected string m_Table;
        /// <summary>
        /// The name under which the selected Id is provided. The property view must read the same
        /// string; RingGroupsMain, for example, passes "RingGroupId" to both.
        /// </summary>
        protected string m_IdPar;
        protected string m_NameText;
        /// <summary>
        /// When this is null, the objects are not destinations and are deleted without any check.
        /// </summary>
        protected string m_DestType;
        private IContainer components;
        private ListBox listBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;

        public RoutingObjectsList(string table, string id_par, string name_text, string dest_type)
        {
            m_Table = table;
            m_IdPar = id_par;
            m_NameText = name_text;
            m_DestType = dest_type;
            InitializeComponent();
        }

        public override void Init()
        {
            // Requests all rows of the table with their names, ordered by Name.
            m_Objects = AddNeededPar(m_Table, "", "Name", null, "Name");

            m_ListBox = new DbAssignListBox(this, listBox1, null);
            m_ListBox.AddProvidedPars(m_IdPar);
            m_ListBox.AddParFiller(m_Objects, null, "Name", "Id");
            AddAssign(m_ListBox);
        }

        public DbAssignListBox ListBox
        {
            get { return m_ListBox; }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserts a row with an empty Name, using m_NameText as the text key for the name
            // prompt.
            m_ListBox.Insert("Name", "", m_NameText);
        }

        /// <summary>
        /// Deletes the selected object; records routing to it are listed and the user confirms.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow row = m_ListBox.GetSelectedRow();
            if (row == null)
                return;
            // Objects that are no destination go at once.
            if (m_DestType == null)
            {
                // The delete runs between Begin and End on the accessor.
                m_Accessor.Begin(null);
                m_Accessor.Delete(row);
                m_Accessor.End();
                return;
            }
            // BIO and AUX destinations name their objects by Cfg_Id, the others by Id.
            CCDestDef def = CCDest.GetDestDef(m_DestType);
            // Falls back to Id when there is no definition or its IdName is empty. The value in
            // that column must be a decimal, or the cast throws.
            string id_col = def != null && def.IdName != "" ? def.IdName : "Id";
            new CCDeleteDests(m_Accessor).DeleteDest(row, m_DestType, (decimal)row[id_col]);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ListBox.Rename("Name", m_NameText);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // m_ListBox is null until Init runs, so the menu can open before then with Remove and
            // Rename disabled.
            bool selected = m_ListBox != null && m_ListBox.GetSelectedRow() != null;
            removeToolStripMenuItem.Enabled = selected;
            renameToolStripMenuItem.Enabled = selected;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            this.listBox1.TabIndex = 0;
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
            this.Controls.Add(this.listBox1);
            this.Name = "RoutingObjectsList";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Ordered destination records of the object selected in the parent list (ring group members,
    /// bundle ports, set items, ring tab steps). Each record routes to one destination of the
    /// kinds the mask allows; the order is kept in Priority.
    /// </summary>
    public class RoutingRecordsProp : DbBasicView
    {
        protected string m_RecTable;
        protected string m_ParentPar;
        protected uint m_Mask;
        protected int m_Recs;
        protected int m_DestPar;
        public DbAssignFastDataGrid m_Grid;
        private IContainer components;
        private FastDataGrid fastDataGrid1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem upToolStripMenuItem;
        private ToolStripMenuItem downToolStripMenuItem;

        public RoutingRecordsProp(string rec_table, string parent_par, uint mask)
        {
            m_RecTable = rec_table;
            m_ParentPar = parent_par;
            m_Mask = mask;
            InitializeComponent();
        }

        public override void Init()
        {
            // With parent_par "RingGroupId", the condition reads Par(RingGroupId), which selects
            // the records of the selected group, ordered by Priority.
            m_Recs = AddNeededPar(m_RecTable, "Par(" + m_ParentPar + ")", "", null, "Priority");
            m_DestPar = CCDest.AddParams(this);
            AddProvidedParFromParent(m_ParentPar);
            SetVisiblePar(m_ParentPar);

            m_Grid = Assign(fastDataGrid1, null, m_Recs);
            m_Grid.m_Grid.AllowSort = false;
            m_Grid.Order = "Priority";
            // There is no compare column here, so the destination columns start at position 0.
            CCDest.AddToFastDataGrid(m_Grid, 0, m_Mask, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new record is keyed only by the parent's Id and is placed at the end.
            m_Grid.InsertInTheEnd("Par(" + m_ParentPar + ")", null, null);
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

        /// <summary>
        /// Only Add stays enabled without a selected row.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            bool selected = fastDataGrid1.GetSelectedRow() != null;
            removeToolStripMenuItem.Enabled = selected;
            upToolStripMenuItem.Enabled = selected;
            downToolStripMenuItem.Enabled = selected;
        }

        protected override void Dispose(bool disposing)
        {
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
            this.upToolStripMenuItem = new ToolStripMenuItem();
            this.downToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.Dock = DockStyle.Fill;
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.TabIndex = 0;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem, this.upToolStripMenuItem, this.downToolStripMenuItem });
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
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "RoutingRecordsProp";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Parameters of the object selected in the parent list, one grid row: its name and the
    /// destination it hands calls on to (DISA, modems, audio and bio ports, object call back).
    /// </summary>
    public class RoutingObjectProp : DbBasicView
    {
        protected string m_Table;
        protected string m_IdPar;
        protected uint m_Mask;
        protected int m_Objects;
        protected int m_DestPar;
        public DbAssignFastDataGrid m_Grid;
        private FastDataGrid fastDataGrid1;

        /// <summary>
        /// The grid is built by hand with no component container, so this class has no Dispose
        /// override.
        /// </summary>
        public RoutingObjectProp(string table, string id_par, uint mask)
        {
            m_Table = table;
            m_IdPar = id_par;
            m_Mask = mask;
            this.fastDataGrid1 = new FastDataGrid();
            this.fastDataGrid1.Dock = DockStyle.Fill;
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.Controls.Add(this.fastDataGrid1);
            this.Name = "RoutingObjectProp";
        }

        public override void Init()
        {
            // Selects the single row whose key is the provided Id.
            m_Objects = AddNeededPar(m_Table, "Par(" + m_IdPar + ")", "");
            m_DestPar = CCDest.AddParams(this);
            AddProvidedParFromParent(m_IdPar);
            SetVisiblePar(m_IdPar);

            m_Grid = Assign(fastDataGrid1, null, m_Objects);
            FastDataGridItem name = new FastDataGridItem();
            name.ColumnName = "Name";
            name.HeaderText = "COMMON_NAME";
            name.Width = 150;
            m_Grid.m_Grid.Items.Add(name);
            // With a mask of 0, only the Name column is shown. Otherwise, the destination columns
            // follow Name at position 1.
            if (m_Mask != 0)
                CCDest.AddToFastDataGrid(m_Grid, 1, m_Mask, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");
        }
    }

    /// <summary>
    /// Page of a routing object: the object list on the left, its properties on the right.
    /// </summary>
    public class RoutingObjectsMain : DbBasicView
    {
        protected SplitContainer splitContainer1;
        protected DbBasicView m_List;
        protected DbBasicView m_Prop;

        public RoutingObjectsMain(DbBasicView list, DbBasicView prop)
        {
            m_List = list;
            m_Prop = prop;
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            // The list panel keeps its width of 201 when the page is resized; the extra space goes
            // to the property view.
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(604, 474);
            this.splitContainer1.SplitterDistance = 201;
            this.splitContainer1.TabIndex = 0;
            m_List.Dock = DockStyle.Fill;
            m_List.Name = "list1";
            m_Prop.Dock = DockStyle.Fill;
            m_Prop.Name = "prop1";
            this.splitContainer1.Panel1.Controls.Add(m_List);
            this.splitContainer1.Panel2.Controls.Add(m_Prop);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.splitContainer1);
            // Each subclass gets its own type name, such as RingGroupsMain.
            this.Name = GetType().Name;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

            // The property view takes the list's selection as its parameter.
            m_List.AddChildView(m_Prop);
        }
    }
}
