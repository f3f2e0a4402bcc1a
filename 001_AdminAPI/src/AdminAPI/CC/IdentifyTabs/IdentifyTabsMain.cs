/*
 * Builds the identification tables page. IdentifyTabsMain pairs a list of CCT_IDENTIFY_TABS with
 * IdentifyTabsProp, which shows the selected table's records in Priority order and hosts
 * IdentifyTabsRecProp below them. The table Id comes down from the parent as
 * IdentifyTabs_ParentTabId. The grid provides the selected record as IdentifyTabs_KeyId, and the
 * lower view reads that one record and binds its calling line controls. Each view declares the
 * rows it needs in Init through AddNeededPar and binds its controls through assign objects.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.IdentifyTabs
{
    /// <summary>
    /// Identification tables page: the tables (CCT_IDENTIFY_TABS) on the left; on the right the
    /// entries of the selected table and the calling line settings of the selected entry.
    /// </summary>
    public class IdentifyTabsMain : RoutingObjectsMain
    {
        /// <summary>
        /// IdentifyTabs_ParentTabId is the parameter that both views below read from their parent
        /// and filter on.
        /// </summary>
        public IdentifyTabsMain()
            : base(new RoutingObjectsList("CCT_IDENTIFY_TABS", "IdentifyTabs_ParentTabId", "TREE_IDENT_TABLES", null),
                   new IdentifyTabsProp())
        {
        }
    }

    /// <summary>
    /// Entries of one identification table (CCT_IDENTIFY_TABS_RECORDS): which object (user,
    /// station, port, ...) a call is identified as, and the address it then shows. The selected
    /// entry is provided as IdentifyTabs_KeyId to the record view below.
    /// </summary>
    public class IdentifyTabsProp : DbBasicView
    {
        int m_Tabs;
        int m_Recs;
        int m_DestPar;
        public DbAssignFastDataGrid m_Grid;
        private IContainer components;
        private SplitContainer splitContainer1;
        private FastDataGrid fastDataGrid1;
        private NumericUpDown numericUpDown1;
        private Label labelReplace;
        private IdentifyTabsRecProp identifyTabsRecProp1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;

        public IdentifyTabsProp()
        {
            InitializeComponent();
            // Registering the record view as a child lets it take IdentifyTabs_ParentTabId and the
            // grid's IdentifyTabs_KeyId from this view.
            AddChildView(identifyTabsRecProp1);
        }

        public override void Init()
        {
            // m_Tabs reads the table row itself (name, ReplaceLast, default scheme) for the
            // replace control, and m_Recs reads all its records sorted by Priority for the grid.
            m_Tabs = AddNeededPar("CCT_IDENTIFY_TABS", "Par(IdentifyTabs_ParentTabId)", "Name,ReplaceLast,DefaultAddr_Attr_Scheme", "Id=Par(IdentifyTabs_ParentTabId)", null);
            m_Recs = AddNeededPar("CCT_IDENTIFY_TABS_RECORDS", "Par(IdentifyTabs_ParentTabId)", "", "IdentifyTabs_ParentTabId=Par(IdentifyTabs_ParentTabId)", "Priority");
            // The handle returned for the destination data is passed to the grid's destination
            // column below.
            m_DestPar = CCDest.AddParams(this);
            AddProvidedParFromParent("IdentifyTabs_ParentTabId");
            SetVisiblePar("IdentifyTabs_ParentTabId");

            // Binds numericUpDown1, which allows 0 to 32, and its label to the table row read
            // through m_Tabs.
            AddAssign(new AssignReplaceEnd(this, m_Tabs, numericUpDown1, labelReplace));

            m_Grid = Assign(fastDataGrid1, null, m_Recs);
            // Header sorting is turned off, so the rows stay in Priority order, the same order the
            // read requests.
            m_Grid.m_Grid.AllowSort = false;
            m_Grid.Order = "Priority";
            // When a row is selected, its IdentifyTabs_KeyId is provided to the record view under
            // the same name.
            m_Grid.AddProvidedPar("IdentifyTabs_KeyId", "IdentifyTabs_KeyId");
            // One destination column, "Dest", uses the COMMON_DEST_TYPE and COMMON_DEST_ID columns
            // and the identification set of destination types.
            CCDest.AddToFastDataGrid(m_Grid, 0, CCDest.TD_Identify, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");

            DbFastDataGridComboBox scheme = new DbFastDataGridComboBox(m_Grid);
            // The combo's choices are the CP_ADDRESS_SCHEME values, with texts looked up under the
            // ADDRESS_SCHEME_ prefix.
            scheme.AddConstFillersFromEnum("CP_ADDRESS_SCHEME", true, "ADDRESS_SCHEME_");
            scheme.ColumnName = "Address_Attr_Scheme";
            scheme.HeaderText = "ADDRESS_SCHEME";
            m_Grid.m_Grid.Items.Add(scheme);

            FastDataGridItem info = new FastDataGridItem();
            info.ColumnName = "Address_pInfo";
            info.HeaderText = "ADDRESS_INFO";
            info.Width = 150;
            m_Grid.m_Grid.Items.Add(info);

            // The replace column is given the name of the scheme column, so each row's ReplaceLast
            // cell can be tied to that row's Address_Attr_Scheme.
            FastDataGridAddressReplaceEnd replace = new FastDataGridAddressReplaceEnd("Address_Attr_Scheme");
            replace.ColumnName = "ReplaceLast";
            replace.HeaderText = "IDENTIFY_TABS_REPLACE_LAST";
            m_Grid.m_Grid.Items.Add(replace);

            AddAssign(new AssignAttrScheme(this, m_Recs));
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new record is appended after the last row and gets the current table's Id as its
            // parent.
            m_Grid.InsertInTheEnd("Par(IdentifyTabs_ParentTabId)", null, null);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the row that is selected in the grid.
            m_Grid.RemoveSelectedRow();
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
            this.splitContainer1 = new SplitContainer();
            this.fastDataGrid1 = new FastDataGrid();
            this.numericUpDown1 = new NumericUpDown();
            this.labelReplace = new Label();
            this.identifyTabsRecProp1 = new IdentifyTabsRecProp();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(500, 474);
            this.splitContainer1.SplitterDistance = 330;
            this.labelReplace.Dock = DockStyle.Top;
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Tag = "IDENTIFY_TABS_REPLACE_LAST";
            this.labelReplace.Text = "Replace last digits";
            this.numericUpDown1.Dock = DockStyle.Top;
            this.numericUpDown1.Maximum = 32;
            this.numericUpDown1.Name = "numericUpDown1";
            this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
            this.fastDataGrid1.Dock = DockStyle.Fill;
            this.fastDataGrid1.Name = "fastDataGrid1";
            this.splitContainer1.Panel1.Controls.Add(this.fastDataGrid1);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown1);
            this.splitContainer1.Panel1.Controls.Add(this.labelReplace);
            this.identifyTabsRecProp1.Dock = DockStyle.Fill;
            this.identifyTabsRecProp1.Name = "identifyTabsRecProp1";
            this.splitContainer1.Panel2.Controls.Add(this.identifyTabsRecProp1);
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
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.splitContainer1);
            this.Name = "IdentifyTabsProp";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Calling line settings of the selected identification entry: numbering plan, screening and
    /// presentation, and the facility/redirecting flags, all enabled by checkBox1
    /// (CCAssigAddressClirIdentify binds the controls).
    /// </summary>
    public class IdentifyTabsRecProp : DbBasicView
    {
        int m_Recs;
        public ComboBox comboBox1;
        public ComboBox comboBox2;
        public ComboBox comboBox3;
        public Label label1;
        public Label label2;
        public Label label3;
        public CheckBox checkBox1;
        public CheckBox checkBox2;
        public CheckBox checkBox3;

        public IdentifyTabsRecProp()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Both the table Id and the key Id must match, so this view holds at most the single
            // record that is selected in the grid above.
            m_Recs = AddNeededPar("CCT_IDENTIFY_TABS_RECORDS", "Par(IdentifyTabs_ParentTabId),Par(IdentifyTabs_KeyId)", "",
                "IdentifyTabs_ParentTabId=Par(IdentifyTabs_ParentTabId) AND IdentifyTabs_KeyId=Par(IdentifyTabs_KeyId)", null);
            // Both values come from the parent view, where IdentifyTabs_KeyId is set by its grid's
            // selection.
            AddProvidedParFromParent("IdentifyTabs_ParentTabId", "IdentifyTabs_KeyId");
            // The binding object is given this view and the m_Recs handle; the controls are public
            // fields, so code outside this class can reach them.
            new CCAssigAddressClirIdentify(this, m_Recs);
        }

        private void InitializeComponent()
        {
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.comboBox2 = new ComboBox();
            this.label3 = new Label();
            this.comboBox3 = new ComboBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.SuspendLayout();
            this.checkBox1.Location = new Point(8, 8);
            this.checkBox1.Size = new Size(300, 20);
            this.checkBox1.Tag = "IDENTIFY_TABS_CLIR";
            this.checkBox1.Text = "Change calling line attributes";
            this.label1.Location = new Point(8, 36);
            this.label1.Size = new Size(140, 16);
            this.label1.Tag = "ADDRESS_NUMBERING_PLAN";
            this.label1.Text = "Numbering plan";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(150, 34);
            this.comboBox1.Size = new Size(160, 21);
            this.label2.Location = new Point(8, 62);
            this.label2.Size = new Size(140, 16);
            this.label2.Tag = "ADDRESS_SCREENING_IND";
            this.label2.Text = "Screening";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(150, 60);
            this.comboBox2.Size = new Size(160, 21);
            this.label3.Location = new Point(8, 88);
            this.label3.Size = new Size(140, 16);
            this.label3.Tag = "ADDRESS_PRESENTATION_IND";
            this.label3.Text = "Presentation";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(150, 86);
            this.comboBox3.Size = new Size(160, 21);
            this.checkBox2.Location = new Point(8, 114);
            this.checkBox2.Size = new Size(300, 20);
            this.checkBox2.Tag = "IDENTIFY_TABS_DISABLE_FACILITY";
            this.checkBox2.Text = "Disable facility";
            this.checkBox3.Location = new Point(8, 138);
            this.checkBox3.Size = new Size(300, 20);
            this.checkBox3.Tag = "IDENTIFY_TABS_DISABLE_REDIRECTING";
            this.checkBox3.Text = "Disable redirecting";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.AddRange(new Control[] { this.checkBox1, this.label1, this.comboBox1, this.label2, this.comboBox2, this.label3, this.comboBox3, this.checkBox2, this.checkBox3 });
            this.Name = "IdentifyTabsRecProp";
            this.Size = new Size(320, 170);
            this.ResumeLayout(false);
        }
    }
}
