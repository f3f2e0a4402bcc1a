/*
 * Lists the CTI network ports stored in the CTI_NET_CFG table in a grid, and lets the user add,
 * edit and remove them through a context menu. Init binds the grid to the table and loads the
 * CTI_PROTOCOL_TYPE enum. The menu-opening handler and both dialogs use that enum to offer only
 * protocol types that no row uses yet. Add and edit share one dialog and reject a new port already
 * present in the grid or in any table listed in the static m_PortTableDefs. Writes go through
 * Accessor Begin/End blocks, with InsertPort doing the insert and reselecting the new row; an edit
 * is a delete of the old row plus an insert.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Net.Cti
{
    /// <summary>
    /// Konfigurace portu pro CTI - NET
    /// </summary>
    public class NetCtiPorts : DbBasicView
    {
        /// <summary>
        /// definice dalších tabulek, s nimiž lze vést testu konfliktu
        /// </summary>
        public class PortTableDef
        {
            /// <summary>
            /// Jméno tabulky
            /// </summary>
            public string m_TableName;
            /// <summary>
            /// Sloupec s portem
            /// </summary>
            public string m_ColumnPort;
            /// <summary>
            /// Konsruktor
            /// </summary>
            /// <param name="tableName">Jméno tabulky</param>
            /// <param name="columnPort">Sloupec s portem</param>
            public PortTableDef(string tableName, string columnPort)
            {
                m_TableName = tableName;
                m_ColumnPort = columnPort;
            }
        }
        /// <summary>
        /// Definice s kterými tabulkami lze kontrolovat konflikty portů
        /// </summary>
        public static PortTableDef[] m_PortTableDefs;

        /// <summary>
        /// Enum pro protokol CTI
        /// </summary>
        DbEnum m_ProtocolTypeEnum;
        private IContainer components;
        private ToolStripMenuItem ctxMenuAdd;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ctxMenuRemove;
        /// <summary>
        /// Seznam portů
        /// </summary>
        FastDataGrid fastDataGrid;
        /// <summary>
        /// Titulek pohledu
        /// </summary>
        private Label label1;
        private ToolStripMenuItem ctxMenuEdit;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public NetCtiPorts()
        {
            // Only builds the controls and wires the menu handlers; the grid gets no columns or
            // data until Init runs.
            InitializeComponent();
        }

        /// <summary>
        /// Inicializace. Aktivace konfigurace, grafické prvky, data context
        /// </summary>
        public override void Init()
        {
            // Registers the need for CTI_NET_CFG with the Port column as parameter; the returned
            // index ties the grid assignment below to that data.
            int parConPort = AddNeededPar("CTI_NET_CFG", "", "", "", "Port");

            // Columns added to m_Grid below are matched to table columns through their ColumnName.
            DbAssignFastDataGrid assignCtiNetCfg = Assign(fastDataGrid, null, parConPort);

            // Port and protocol type are read-only in the grid; they change only through the edit
            // dialog, which deletes and reinserts the record.
            FastDataGridNumber columnPort = new FastDataGridNumber();
            columnPort.HeaderText = "MSGB_PORT";
            columnPort.ColumnName = "Port";
            columnPort.Width = 120;
            columnPort.MaxNumber = 65535;
            columnPort.MinNumber = 1;
            columnPort.Alignment = FastDataGridAlignment.Middle;
            columnPort.ReadOnly = true;
            assignCtiNetCfg.m_Grid.Items.Add(columnPort);

            DbFastDataGridComboBox columnCtiType = new DbFastDataGridComboBox(assignCtiNetCfg);
            columnCtiType.HeaderText = "NET_CTI_PROTOCOL_TYPE";
            columnCtiType.ColumnName = "ProtocolType";
            columnCtiType.Alignment = FastDataGridAlignment.Middle;
            // Choices come from the CTI_PROTOCOL_TYPE enum, the same enum stored in
            // m_ProtocolTypeEnum at the end of Init.
            columnCtiType.AddConstFillersFromEnum("CTI_PROTOCOL_TYPE", true, "NET_CTI_PROTOCOL_TYPE_");
            columnCtiType.ReadOnly = true;
            assignCtiNetCfg.m_Grid.Items.Add(columnCtiType);

            // MaxClients is the only column editable in place, limited to 1..100000.
            FastDataGridNumber columnMaxClients = new FastDataGridNumber();
            columnMaxClients.HeaderText = "CTI_NET_MAX_CLIENTS";
            columnMaxClients.ColumnName = "MaxClients";
            columnMaxClients.Width = 120;
            columnMaxClients.MaxNumber = 100000;
            columnMaxClients.MinNumber = 1;
            columnMaxClients.Alignment = FastDataGridAlignment.Middle;            
            assignCtiNetCfg.m_Grid.Items.Add(columnMaxClients);
           
            // Loaded last; contextMenuStrip_Opening and both dialogs read its Items, so they
            // depend on Init having run.
            m_ProtocolTypeEnum = Accessor.GetEnumByName("CTI_PROTOCOL_TYPE");
        }

        /// <summary>
        /// Příprava kontextového menu
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Remove needs a selected row; SelectedRow is -1 when nothing is selected, as set in
            // InitializeComponent.
            ctxMenuRemove.Enabled = fastDataGrid.SelectedRow >= 0;
            ctxMenuAdd.Enabled = fastDataGrid.GetRowsCount() < m_ProtocolTypeEnum.Items.Count - 1;
            // Add stays enabled while there are fewer rows than usable protocol types; for
            // example, an enum of 5 items allows at most 3 rows, since each type may appear in
            // only one row.
            ctxMenuAdd.Enabled = fastDataGrid.GetRowsCount() < m_ProtocolTypeEnum.Items.Count - 2; // odecist i NONE a NNB_XML_AOC
            // Edit checks for an actual DataRow, not just an index.
            ctxMenuEdit.Enabled = fastDataGrid.GetSelectedRow() != null;
        }

        /// <summary>
        /// Přidání nového záznamu
        /// </summary>
        private void ctxMenuAdd_Click(object sender, EventArgs e)
        {
            // Holds the delegate handed to Accessor.Begin below; because it is null here, the ??
            // at that call always creates it.
            WrapperVoidDel execTrans2Del = null; 
            // numericUpDown1 is the port (1..65535), numericUpDown2 the maximum client count
            // (1..1000000, default 10), and comboBox1 the protocol type.
            using (AddNumericType addNumericType = new AddNumericType())
            {
                addNumericType.Tag = "CTI_NET_ADD_TITLE";
                addNumericType.numericUpDown1.Maximum = 65535;
                addNumericType.numericUpDown1.Minimum = 1;
                // Suggests the highest existing port plus one.
                addNumericType.numericUpDown1.Value = GetPortNum();
                addNumericType.numericUpDown2.Maximum = 1000000;
                addNumericType.numericUpDown2.Minimum = 1;
                addNumericType.numericUpDown2.Value = 10;
                addNumericType.label1.Tag = "CTI_NET_ADD_PORT";
                addNumericType.label2.Tag = "CTI_NET_ADD_TYPE";
                addNumericType.label3.Tag = "CTI_NET_MAX_CLIENTS";

                // naplneni enumu pro protokol
                if (m_ProtocolTypeEnum != null)
                {
                    // Fills the combo from the enum, skipping NONE, NNB_XML_AOC and any type some
                    // grid row already uses, so each protocol type can be configured at most once.
                    foreach (DbEnumItem enumItem in m_ProtocolTypeEnum.Items)
                    {
                        bool fill = true;
                        if (enumItem.Name != "NONE" && enumItem.Name != "NNB_XML_AOC")
                        {
                            for (int i = 0; i < fastDataGrid.DataView.Count; i++)
                            {
                                // Rows store the protocol type as its enum name string, so types
                                // are compared by name.
                                if (fastDataGrid.DataView[i]["ProtocolType"].ToString() == enumItem.Name)
                                {
                                    fill = false;
                                    break;
                                }
                            }
                            if (fill)
                                addNumericType.comboBox1.Items.Add(enumItem.Name);
                        }
                    }

                    // nastaveni aktivni polozky
                    if (addNumericType.comboBox1.Items.Count > 0)
                    {
                        // With no free type left the combo stays empty, SelectedItem is null after
                        // OK, and the CTI_NET_ADD_NONE message is shown instead of an insert.
                        addNumericType.comboBox1.SelectedIndex = 0;
                    }

                    // zobrazeni modalniho okna
                    if (addNumericType.ShowDialog() == DialogResult.OK)
                    {
                        // With conflict tables defined, the check and insert are put into the
                        // delegate given to Begin. The ReadColumns calls inside the same Begin/End
                        // block request each table's port column, which CheckPort then reads
                        // through Accessor.GetTable.
                        if (m_PortTableDefs != null && m_PortTableDefs.Length > 0)
                        {
                            // nastartovani tranzakce
                            Accessor.Begin(execTrans2Del ?? (execTrans2Del =
                                () =>
                                {
                                    // vlozeni noveho radku
                                    if (addNumericType.comboBox1.SelectedItem != null)
                                    {
                                        // A conflict with the grid or with any m_PortTableDefs
                                        // table shows CTI_NET_ADD_CONFLICT with the port number
                                        // and inserts nothing.
                                        if (CheckPort((int)addNumericType.numericUpDown1.Value))
                                        {
                                            // InsertPort opens its own Begin/End block for the
                                            // insert.
                                            InsertPort((int)addNumericType.numericUpDown1.Value,
                                                addNumericType.comboBox1.SelectedItem.ToString(),
                                                addNumericType.numericUpDown2.Value);
                                        }
                                        else
                                        {
                                            MessageBox.Show(String.Format(CommonUtils.National.GetText("CTI_NET_ADD_CONFLICT"),
                                                (int)addNumericType.numericUpDown1.Value),
                                                CommonUtils.National.GetText("CTI_NET_ADD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(CommonUtils.National.GetText("CTI_NET_ADD_NONE"),
                                            CommonUtils.National.GetText("CTI_NET_ADD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            ));

                            foreach (PortTableDef portTableDef in m_PortTableDefs)
                                Accessor.ReadColumns(portTableDef.m_TableName, portTableDef.m_ColumnPort);

                            // ukonceni tranzakce
                            Accessor.End();
                        }
                        else
                        {
                            // Without conflict tables only the grid's rows are checked, and
                            // everything runs at once: a conflict message first, otherwise the
                            // insert, and the no-type message when nothing is selected.
                            if (addNumericType.comboBox1.SelectedItem != null && !CheckPort((int)addNumericType.numericUpDown1.Value))
                            {
                                MessageBox.Show(String.Format(CommonUtils.National.GetText("CTI_NET_ADD_CONFLICT"),
                                    (int)addNumericType.numericUpDown1.Value),
                                    CommonUtils.National.GetText("CTI_NET_ADD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (addNumericType.comboBox1.SelectedItem != null)
                            {
                                InsertPort((int)addNumericType.numericUpDown1.Value, 
                                    addNumericType.comboBox1.SelectedItem.ToString(),
                                    addNumericType.numericUpDown2.Value);
                            }
                            else
                            {
                                MessageBox.Show(CommonUtils.National.GetText("CTI_NET_ADD_NONE"),
                                    CommonUtils.National.GetText("CTI_NET_ADD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vložení nového záznamu
        /// </summary>
        private void InsertPort(int port, string protocolType, decimal maxClients)
        {
            Accessor.Begin(new WrapperVoidDel(() =>
            {
                // po dokonceni spojeni s DB vybrat vlozeny radek
                for (int i = 0; i < fastDataGrid.DataView.Count; i++)
                {
                    // After CheckPort, ports are unique within the grid, so the first match is the
                    // row just inserted; the column holds decimal values, hence the double cast.
                    if (port == (int)(decimal)fastDataGrid.DataView[i]["Port"])
                    {
                        fastDataGrid.SetSelectedRow(i);
                        break;
                    }
                }
            }));

            // The port is passed as a string, and the other two columns as DbColFill pairs; the
            // delegate above selects the new row once this block completes.
            Accessor.Insert("CTI_NET_CFG", port.ToString(),
                new DbColFill("MaxClients", maxClients), new DbColFill("ProtocolType", protocolType));

            Accessor.End();
        }

        /// <summary>
        /// Odstranění záznamu
        /// </summary>
        private void ctxMenuRemove_Click(object sender, EventArgs e)
        {
            DataRow rowSelected = fastDataGrid.GetSelectedRow();
            if (rowSelected != null)
            {
                // No follow-up action is needed after the delete, so Begin gets null.
                Accessor.Begin(null);
                Accessor.Delete(rowSelected);
                
                Accessor.End();
            }
        }

        /// <summary>
        /// Kontrola jestli dany port již neexistuje
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool CheckPort(int port)
        {
            // Aktualni okno
            for (int i = 0; i < fastDataGrid.DataView.Count; i++)
            {
                // Any grid row with the same port is a conflict; for example, with 6992 and 6993
                // in the grid, CheckPort(6993) returns false.
                if (port == (int)(decimal)fastDataGrid.DataView[i]["Port"])
                {
                    return false;
                }
            }
            // Dalsi mozne konfliktni okna
            if (m_PortTableDefs != null && m_PortTableDefs.Length > 0)
            {
                foreach (PortTableDef portTableDef in m_PortTableDefs)
                {
                    // A table the accessor does not return is skipped and cannot cause a conflict.
                    DataTable table = Accessor.GetTable(portTableDef.m_TableName);
                    if (table != null)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if ((int)(decimal)row[portTableDef.m_ColumnPort] == port)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // True means the port is free in the grid and in every available conflict table.
            return true;
        }

        /// <summary>
        /// Vrati normální číslo pro nový port
        /// </summary>
        private int GetPortNum()
        {
            int port = 0;
            for (int i = 0; i < fastDataGrid.DataView.Count; i++)
            {
                // Port values are decimals in the DataView; the loop keeps the largest.
                port = Math.Max(port, (int)(decimal)fastDataGrid.DataView[i]["Port"]);
            }
            // An empty grid falls back to 6991, so the first suggested port is 6992; with ports
            // 7000 and 6995 the result is 7001.
            if (port == 0)
                port = 6991;
            return port + 1;
        }

        /// <summary>
        /// Změna záznamu - delete and insert
        /// </summary>
        private void změnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Edit works on the selected row; with no selection nothing happens.
            DataRow rowSelected = fastDataGrid.GetSelectedRow();
            if (rowSelected != null)
            {
                WrapperVoidDel execTrans2Del = null;
                using (AddNumericType addNumericType = new AddNumericType())
                {
                    addNumericType.Tag = "CTI_NET_ADD_TITLE";
                    addNumericType.numericUpDown1.Maximum = 65535;
                    addNumericType.numericUpDown1.Minimum = 1;
                    // The dialog starts with the row's current port and MaxClients, both stored as
                    // decimal.
                    addNumericType.numericUpDown1.Value = (decimal)rowSelected["Port"];
                    addNumericType.numericUpDown2.Maximum = 1000000;
                    addNumericType.numericUpDown2.Minimum = 1;
                    addNumericType.numericUpDown2.Value = (decimal)rowSelected["MaxClients"];
                    addNumericType.label1.Tag = "CTI_NET_ADD_PORT";
                    addNumericType.label2.Tag = "CTI_NET_ADD_TYPE";
                    addNumericType.label3.Tag = "CTI_NET_MAX_CLIENTS";

                    // The current protocol type goes in first, so index 0 selected below keeps it;
                    // the loop cannot add it again because this row already uses it.
                    addNumericType.comboBox1.Items.Add(rowSelected["ProtocolType"].ToString());

                    // naplneni enumu pro protokol
                    if (m_ProtocolTypeEnum != null)
                    {
                        foreach (DbEnumItem enumItem in m_ProtocolTypeEnum.Items)
                        {
                            bool fill = true;
                            if (enumItem.Name != "NONE" && enumItem.Name != "NNB_XML_AOC")
                            {
                                for (int i = 0; i < fastDataGrid.DataView.Count; i++)
                                {
                                    if (fastDataGrid.DataView[i]["ProtocolType"].ToString() == enumItem.Name)
                                    {
                                        fill = false;
                                        break;
                                    }
                                }
                                if (fill)
                                    addNumericType.comboBox1.Items.Add(enumItem.Name);
                            }
                        }

                        // nastaveni aktivni polozky
                        if (addNumericType.comboBox1.Items.Count > 0)
                        {
                            addNumericType.comboBox1.SelectedIndex = 0;
                        }

                        // reset selectu
                        if (addNumericType.comboBox1.Items.Count == 1)
                        {
                            // Disabled when no other unused type exists, leaving the current type
                            // as the only choice.
                            addNumericType.comboBox1.Enabled = false;
                        }

                        // zobrazeni modalniho okna
                        if (addNumericType.ShowDialog() == DialogResult.OK)
                        {
                            // The conflict check is skipped when the port is unchanged, because
                            // the row's own port is in the grid and would always fail CheckPort.
                            if (addNumericType.numericUpDown1.Value != (decimal)rowSelected["Port"] && !CheckPort((int)addNumericType.numericUpDown1.Value))
                            {
                                MessageBox.Show(String.Format(CommonUtils.National.GetText("CTI_NET_ADD_CONFLICT"),
                                (int)addNumericType.numericUpDown1.Value),
                                CommonUtils.National.GetText("CTI_NET_ADD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Leaves before any transaction is opened, so the record stays as
                                // it was.
                                return;
                            }

                            // nastartovani tranzakce
                            Accessor.Begin(execTrans2Del ?? (execTrans2Del =
                                () =>
                                {
                                    // vlozeni noveho radku
                                    InsertPort((int)addNumericType.numericUpDown1.Value,
                                        addNumericType.comboBox1.SelectedItem.ToString(),
                                        addNumericType.numericUpDown2.Value);
                                }
                            ));

                            // The old row is deleted inside this Begin/End block, while the
                            // replacement is inserted by the delegate passed to Begin, through
                            // InsertPort's own block.
                            Accessor.Delete(rowSelected);
                            // ukonceni tranzakce
                            Accessor.End();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Protected dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.fastDataGrid = new CommonUtils.FastDataGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.ctxMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxMenuAdd
            // 
            this.ctxMenuAdd.Name = "ctxMenuAdd";
            this.ctxMenuAdd.Size = new System.Drawing.Size(152, 22);
            this.ctxMenuAdd.Tag = "COMMON_ADD";
            this.ctxMenuAdd.Text = "Přidat";
            this.ctxMenuAdd.Click += new System.EventHandler(this.ctxMenuAdd_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuAdd,
            this.ctxMenuRemove,
            this.ctxMenuEdit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // ctxMenuRemove
            // 
            this.ctxMenuRemove.Name = "ctxMenuRemove";
            this.ctxMenuRemove.Size = new System.Drawing.Size(152, 22);
            this.ctxMenuRemove.Tag = "COMMON_REMOVE";
            this.ctxMenuRemove.Text = "Odebrat";
            this.ctxMenuRemove.Click += new System.EventHandler(this.ctxMenuRemove_Click);
            // 
            // fastDataGrid
            // 
            this.fastDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fastDataGrid.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid.ContextMenuStrip = this.contextMenuStrip;
            this.fastDataGrid.DataView = null;
            this.fastDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid.Location = new System.Drawing.Point(0, 26);
            this.fastDataGrid.Name = "fastDataGrid";
            this.fastDataGrid.SectionsVisible = false;
            this.fastDataGrid.SelectedColumn = -1;
            this.fastDataGrid.SelectedRow = -1;
            this.fastDataGrid.Size = new System.Drawing.Size(449, 370);
            this.fastDataGrid.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 2;
            this.label1.Tag = "NET_CTI_TITLE";
            this.label1.Text = "NET_CTI_TITLE";
            // 
            // ctxMenuEdit
            // 
            this.ctxMenuEdit.Name = "ctxMenuEdit";
            this.ctxMenuEdit.Size = new System.Drawing.Size(152, 22);
            this.ctxMenuEdit.Tag = "COMMON_EDIT";
            this.ctxMenuEdit.Text = "Upravit";
            this.ctxMenuEdit.Click += new System.EventHandler(this.změnitToolStripMenuItem_Click);
            // 
            // NetCtiPorts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fastDataGrid);
            this.Name = "NetCtiPorts";
            this.Size = new System.Drawing.Size(449, 396);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
