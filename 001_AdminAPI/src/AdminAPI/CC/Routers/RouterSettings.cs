/*
 * Shows the records of one router in a grid, ordered by Priority. Init adds the compare column(s)
 * through the virtual AddCmpColumns, then the destination columns after them, then a
 * time-condition combo. The four subclasses each pick a records table, a destination mask and the
 * compare column. A context menu adds, removes, copies and moves rows. RouterPrefixItem refuses an
 * edited prefix that another record of the same router already holds under the same time
 * condition.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Routers.RouterSettings
{
    /// <summary>
    /// Records of the router selected in the router tree, in the records table of its RouterType.
    /// Each record compares one value of the call (its column is added by the subclass) and
    /// routes a match to its destination; Priority keeps the order, TimeCond the time condition.
    /// </summary>
    public class RouterRecsView : DbBasicView
    {
        protected string m_RecTable;
        /// <summary>
        /// The destination kinds that the destination columns offer, passed to
        /// CCDest.AddToFastDataGrid.
        /// </summary>
        protected uint m_Mask;
        /// <summary>
        /// Indices returned by AddNeededPar and CCDest.AddParams; each names a data request in the
        /// grid assignments.
        /// </summary>
        protected int m_Recs;
        protected int m_DestPar;
        protected int m_TimeConditions;
        public DbAssignFastDataGrid m_Grid;
        private IContainer components;
        protected FastDataGrid fastDataGrid1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem upToolStripMenuItem;
        private ToolStripMenuItem downToolStripMenuItem;

        public RouterRecsView(string rec_table, uint mask)
        {
            m_RecTable = rec_table;
            m_Mask = mask;
            InitializeComponent();
        }

        public override void Init()
        {
            // Selects the records of the router that the parent provides, ordered by Priority.
            m_Recs = AddNeededPar(m_RecTable, "Par(RouterId)", "", null, "Priority");
            m_TimeConditions = AddNeededPar("DB_TIME_CONDITIONS", "", "Name");
            m_DestPar = CCDest.AddParams(this);
            AddProvidedParFromParent("RouterId");
            SetVisiblePar("RouterId");

            m_Grid = Assign(fastDataGrid1, null, m_Recs);
            // Sorting by column is turned off and Order is fixed to Priority, so the rows always
            // appear in Priority order and Up and Down move them visibly.
            m_Grid.m_Grid.AllowSort = false;
            m_Grid.Order = "Priority";
            AddCmpColumns();
            // Destination columns are inserted at the current item count, so they always follow
            // whatever AddCmpColumns added. With one compare column, they start at position 1.
            CCDest.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, m_Mask, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");

            DbFastDataGridComboBox time = new DbFastDataGridComboBox(m_Grid);
            // Time condition 0 is listed as none, ahead of the names from DB_TIME_CONDITIONS.
            time.AddConstFiller(0m, "COMMON_NONE", true);
            time.AddParFiller(m_TimeConditions, "Name", "Id");
            time.ColumnName = "TimeCond";
            time.HeaderText = "COMMON_TIME_COND";
            m_Grid.m_Grid.Items.Add(time);
        }

        /// <summary>
        /// Adds the column(s) that the records of this router kind compare.
        /// </summary>
        protected virtual void AddCmpColumns()
        {
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new record is keyed by its router and the time condition 0 (always).
            m_Grid.InsertInTheEnd("Par(RouterId),0", null, null);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Grid.RemoveSelectedRow();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyRouterRecs.CopyRouterRec(m_Grid);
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
        /// Remove, Copy, Up and Down act on the selected row, so they are enabled only when one
        /// exists. Add stays enabled.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            bool selected = fastDataGrid1.GetSelectedRow() != null;
            removeToolStripMenuItem.Enabled = selected;
            copyToolStripMenuItem.Enabled = selected;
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
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.upToolStripMenuItem = new ToolStripMenuItem();
            this.downToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.Dock = DockStyle.Fill;
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.fastDataGrid1.TabIndex = 0;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.addToolStripMenuItem, this.removeToolStripMenuItem, this.copyToolStripMenuItem, this.upToolStripMenuItem, this.downToolStripMenuItem });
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
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Tag = "COMMON_COPY";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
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
            this.Name = GetType().Name;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Called or calling number router: each record compares a number prefix (CCT_ROUTERS_NUMBER).
    /// </summary>
    public class NumberRouter : RouterRecsView
    {
        public NumberRouter() : base("CCT_ROUTERS_NUMBER", CCDest.TD_Router) { }

        protected override void AddCmpColumns()
        {
            // The prefix cell is a RouterPrefixItem, so a duplicate prefix is refused when it is
            // edited.
            RouterPrefixItem item = new RouterPrefixItem();
            item.ColumnName = "Prefix";
            item.HeaderText = "ROUTERS_PREFIX";
            item.Width = 150;
            m_Grid.m_Grid.Items.Add(item);
        }
    }

    /// <summary>
    /// Routers on a number type, a calling number type or the call type: each record compares one
    /// integer value (CCT_ROUTERS_INT).
    /// </summary>
    public class IntRouter : RouterRecsView
    {
        public IntRouter() : base("CCT_ROUTERS_INT", CCDest.TD_Router) { }

        protected override void AddCmpColumns()
        {
            FastDataGridItem item = new FastDataGridItem();
            item.ColumnName = "Value";
            item.HeaderText = "ROUTERS_VALUE";
            item.Width = 100;
            m_Grid.m_Grid.Items.Add(item);
        }
    }

    /// <summary>
    /// Incoming port router: each record compares the port the call came in on (CCT_ROUTERS_INT,
    /// Value is the port's Id).
    /// </summary>
    public class PortRouter : RouterRecsView
    {
        int m_Ports;

        public PortRouter() : base("CCT_ROUTERS_INT", CCDest.TD_Router) { }

        public override void Init()
        {
            // Requested before base.Init, because base.Init calls AddCmpColumns, and that method
            // reads m_Ports.
            m_Ports = AddNeededPar("CCT_PORTS", "", "Name");
            base.Init();
        }

        protected override void AddCmpColumns()
        {
            DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
            // The value -1 is listed as none, ahead of the port names. The time combo uses 0 for
            // its none instead.
            item.AddConstFiller(new decimal(-1), "COMMON_NONE", true);
            item.AddParFiller(m_Ports, "Name", "Id");
            item.ColumnName = "Value";
            item.HeaderText = "DEST_PORT";
            item.Width = 150;
            m_Grid.m_Grid.Items.Add(item);
        }
    }

    /// <summary>
    /// Text router: each record compares a text prefix (CCT_ROUTERS_STRING).
    /// </summary>
    public class StringRouter : RouterRecsView
    {
        /// <summary>
        /// Uses the TD_RouterTxt mask rather than TD_Router, so its destination columns may offer
        /// other kinds.
        /// </summary>
        public StringRouter() : base("CCT_ROUTERS_STRING", CCDest.TD_RouterTxt) { }

        protected override void AddCmpColumns()
        {
            RouterPrefixItem item = new RouterPrefixItem();
            item.ColumnName = "Text";
            item.HeaderText = "ROUTERS_TEXT";
            item.Width = 150;
            m_Grid.m_Grid.Items.Add(item);
        }
    }

    /// <summary>
    /// Prefix cell of a router record. A prefix that another record of the same router already
    /// compares under the same time condition would never be reached, so it is refused.
    /// </summary>
    public class RouterPrefixItem : FastDataGridItem
    {
        /// <summary>
        /// Does nothing when the column is unbound or there is no grid. The edit text is trimmed,
        /// so " 12 " is checked and stored as "12". On a collision, an error box shows and the row
        /// keeps its old value; EditDone is not called.
        /// </summary>
        public override void EndEdit(DataRow row)
        {
            if (ColumnPos == -1 || Grid == null)
                return;
            string prefix = Grid.GetTextBox().Text.Trim();
            if (Collides(row, row.Table.Columns[ColumnPos].ColumnName, prefix))
            {
                new DbMessageBox("ROUTERS_PREFIX_EXISTS", "COMMON_ERROR", true).ShowDialog();
                return;
            }
            row[ColumnPos] = prefix;
            row.EndEdit();
            EditDone(prefix);
        }

        /// <summary>
        /// True when another record of the row's router (Routers_ParentTabId) with the same
        /// TimeCond holds the same prefix in the column.
        /// </summary>
        public static bool Collides(DataRow row, string column, string prefix)
        {
            // Deleted rows are skipped before their fields are read, because reading a deleted
            // row's current values throws. The comparison is ordinal and case-sensitive. DBNull
            // equals DBNull, so rows with a null TimeCond match each other, and a null prefix
            // reads as "". Example: router 5 holds "12" with TimeCond 0 and "12" with TimeCond 3.
            // A third row of router 5 set to "12" collides under either condition, and under
            // condition 7 it does not.
            DataTable table = row.Table;
            foreach (DataRow other in table.Rows)
            {
                if (other == row || other.RowState == DataRowState.Deleted || other.RowState == DataRowState.Detached)
                    continue;
                if (!other["Routers_ParentTabId"].Equals(row["Routers_ParentTabId"]) ||
                    !other["TimeCond"].Equals(row["TimeCond"]))
                    continue;
                if (string.Equals(other[column].ToString(), prefix, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }
    }
}
