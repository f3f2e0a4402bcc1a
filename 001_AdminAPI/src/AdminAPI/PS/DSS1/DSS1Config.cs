/*
 * A user control that binds DSS1 port configuration flags and a per-port terminal list to controls
 * through DbBasicView's AddNeededPar and Assign, then enables or disables dependent controls from
 * the interface settings. Init registers the terminal and config parameters, binds each control to
 * a column, sets Inited and runs SetControls once. Checkbox and label change handlers re-run that
 * enable logic. SetVariables reads the first config row into m_BRI, m_MPT and m_NT, which
 * SetL2Controls and SetL3Controls then use. Context menu handlers add, rename and delete terminal
 * rows, rejecting an Msn already used on the same port.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.PS.DSS1
{
    public partial class DSS1Config : DbBasicView
    {
        private TableLayoutPanel tableLayoutPanel1;
        private FastDataGrid fastDataGrid1;
        private Label TerminalsLabel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        /// <summary>
        /// Bindings returned by Assign in Init; the enable logic returns early while the ones it
        /// checks are still null.
        /// </summary>
        private DbAssignFastDataGrid m_Grid;
        private DbAssignCheckBox m_L3TimeOff;
        private DbAssignCheckBox m_L2AsError;
        private DbAssignCheckBox m_L2ForceActive;
        private DbAssignCheckBox m_ChanForceSelect;
        private DbAssignNumericUpDown m_L2Tout;
        /// <summary>
        /// Index returned by AddNeededPar for DSS1T_CFG, later passed to GetNeededPar in
        /// SetVariables.
        /// </summary>
        int m_Cfg;
        /// <summary>
        /// False until Init has bound every control; SetL2Controls and SetL3Controls do nothing
        /// before then, so change events raised earlier have no effect.
        /// </summary>
        bool Inited;

        /// <summary>
        /// Recomputed by SetVariables on each call to the enable logic and read only by it.
        /// </summary>
        bool m_NT;
        bool m_MPT;
        bool m_BRI;
        bool m_L2Deactivate;

        Panel panel1;
        GroupBox gbDss1Config;
        CheckBox cbL3Reverse;
        Label lbL3Reverse;
        CheckBox cbL3IgnoreExplicitChan;
        Label lbL3IgnoreExplicitChan;
        CheckBox cbL3IETimeOff;
        Label lbL3IETimeOff;
        CheckBox cbL3ForceSelectChan;
        Label lbL3ForceSelectChan;
        NumericUpDown nudL2DeactivateTout;
        CheckBox cbL2DeactiveError;
        CheckBox cbL2Deactivate;
        Label lbL2DeactiveError;
        Label lbL2DeactivateTout;
        Label lbL2Deactivate;
        CheckBox cbL2ForceActive;
        Label lbL2ForceActive;
        Label lbItf;
        CheckBox cbNT;
        CheckBox cbMPT;
        ToolStripMenuItem renameToolStripMenuItem;

        public DSS1Config()
        {
            // Set before InitializeComponent so handlers fired while the designer sets up controls
            // hit the Inited guard.
            Inited = false;
            InitializeComponent();
        }

        public override void Init()
        {
            FastDataGridItem Itm;

            const string PortID = "PortId";
            // Both parameters use the same Par(PortId) expression, so the grid and the flags
            // describe the same port.
            int m_Terminals = AddNeededPar("DSS1T_TERMINALS", "Par(" + PortID + ")", "");
            m_Cfg = AddNeededPar("DSS1T_CFG", "Par(" + PortID + ")", "");

            m_Grid = Assign(fastDataGrid1, TerminalsLabel, m_Terminals);

            Itm = new FastDataGridItem();
            Itm.HeaderText = "DSS1_CONFIG_TERMINALS_NAME";
            Itm.ColumnName = "Name";
            Itm.Width = 120;
            m_Grid.m_Grid.Items.Add(Itm);
            Itm = new FastDataGridItem();
            Itm.HeaderText = "DSS1_CONFIG_TERMINALS_MSN";
            Itm.ColumnName = "Msn";
            Itm.Width = 120;
            Itm.ReadOnly = true;
            m_Grid.m_Grid.Items.Add(Itm);

            // Each flag control is bound to a named column of the config row; only the bindings
            // the enable logic touches are kept in fields.
            m_ChanForceSelect = Assign(cbL3ForceSelectChan, lbL3ForceSelectChan, m_Cfg, "Dss1Cfg_Flags_CHAN_FORCE_SELECT");
            Assign(cbL3IgnoreExplicitChan, lbL3IgnoreExplicitChan, m_Cfg, "Dss1Cfg_Flags_CHAN_EX_CHECK_OFF");
            Assign(cbL3Reverse, lbL3Reverse, m_Cfg, "Dss1Cfg_Flags_L1_REVERSE");
            m_L3TimeOff = Assign(cbL3IETimeOff, lbL3IETimeOff, m_Cfg, "Dss1Cfg_Flags_IE_TIME_OFF");
            Assign(cbL2Deactivate, lbL2Deactivate, m_Cfg, "Dss1Cfg_Flags_L2_DEACTIVATE_ON");
            m_L2ForceActive = Assign(cbL2ForceActive, lbL2ForceActive, m_Cfg, "Dss1Cfg_Flags_L2_FORCE_ESTABLISH");
            m_L2Tout = Assign(nudL2DeactivateTout, lbL2DeactivateTout, m_Cfg, "Dss1Cfg_L2DeactivateTout", 1);
            m_L2AsError = Assign(cbL2DeactiveError, lbL2DeactiveError, m_Cfg, "Dss1Cfg_Flags_L2_DEACTIVE_AS_ERROR");

            // Hidden controls bound to the MPT, NT and interface columns; their change handlers
            // re-run SetControls, so enable state follows changes to those values.
            Assign(cbMPT, null, m_Cfg, "DlCfg_ConfigFlags_MPT");
            Assign(cbNT, null, m_Cfg, "DlCfg_ConfigFlags_NT");
            Assign(lbItf, null, m_Cfg, "DlCfg_ConfigFlags_Itf");

            Inited = true;

            // Runs once now that all bindings exist; later runs come from the change handlers.
            SetControls();
        }

        bool SetVariables()
        {
            // Returns false when the config view or its first row is missing, which makes callers
            // leave enable state as it is.
            DataView Rows = GetNeededPar(null, m_Cfg);
            if (Rows == null)
                return false;
            if (Rows.Count < 1)
                return false;
            DataRow Row = Rows[0].Row;
            if (Row == null)
                return false;

            // For example, an Itf value of "S0" makes m_BRI true; any other text makes it false.
            m_BRI = ((System.String)(Row["DlCfg_ConfigFlags_Itf"])) == "S0";
            m_MPT = ((bool)(Row["DlCfg_ConfigFlags_MPT"]));
            m_NT = ((bool)(Row["DlCfg_ConfigFlags_NT"]));

            // Read from the checkbox rather than the row, so an unsaved click is already
            // reflected.
            m_L2Deactivate = cbL2Deactivate.Checked;

            // Reverse inverts NT for the enable logic only; the row keeps its value. For example,
            // NT true with reverse checked gives m_NT false.
            if (cbL3Reverse.Checked)
                m_NT = !m_NT;

            return true;
        }

        void SetL2Controls()
        {
            if (!Inited) return;
            if (m_L2Tout == null) return;
            if (m_L2AsError == null) return;
            if (m_L2ForceActive == null) return;
            if (!SetVariables()) return;

            try
            {
                m_L2Tout.Enabled = m_L2Deactivate;
                // With MPT and effective NT both set, the two L2 options are disabled and cleared.
                // Otherwise they are available only while deactivate is off, and turning
                // deactivate on clears them. Clearing a checkbox raises CheckedChanged, which
                // re-enters this method; the second pass finds nothing left to change. Example:
                // MPT false and deactivate checked gives an enabled timeout with error and
                // force-active disabled and unchecked.
                if (m_MPT && m_NT)
                {
                    m_L2AsError.Enabled = false;
                    m_L2ForceActive.Enabled = false;
                    cbL2DeactiveError.Checked = false;
                    cbL2ForceActive.Checked = false;
                }
                else
                {
                    m_L2AsError.Enabled = !m_L2Deactivate;
                    m_L2ForceActive.Enabled = !m_L2Deactivate;
                    if (m_L2Deactivate && cbL2DeactiveError.Checked)
                        cbL2DeactiveError.Checked = false;
                    if (m_L2Deactivate && cbL2ForceActive.Checked)
                        cbL2ForceActive.Checked = false;
                }
            }
            catch
            {
            }
        }

        void SetL3Controls()
        {
            if (!Inited) return;
            if (m_Grid == null) return;
            if (m_ChanForceSelect == null) return;
            if (!SetVariables()) return;

            try
            {
                // The terminal grid is editable only for MPT, effective NT and an S0 interface.
                // Example: MPT true, NT false, reverse checked gives m_NT true, so the grid is
                // enabled when m_BRI is true.
                m_Grid.Enabled = m_MPT && m_NT && m_BRI;
                m_L3TimeOff.Enabled = m_NT;
                m_ChanForceSelect.Enabled = !m_NT;
            }
            catch
            {
            }
        }

        void SetControls()
        {
            // L2 first, then L3; each re-reads the config row itself.
            SetL2Controls();
            SetL3Controls();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the remove items depend on the grid having rows; Add and Rename stay enabled.
            removeToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
            removeAllToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
        }

        private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DSS1TerminalsInput f = new DSS1TerminalsInput();
            DialogResult R = f.ShowDialog();
            if (R != DialogResult.OK)
                return;

            DbColFill[] Cols;
            string Port;
            DbDataTable T;

            // Duplicate Msn check for this port; single quotes are doubled for the filter
            // expression. If the table or port is unavailable, the check is skipped and the insert
            // goes ahead.
            T = m_Accessor.GetTable("DSS1T_TERMINALS");
            Port = m_Accessor.FormatParam("Par(PortId)");
            if (T != null && Port != null)
            {
                DataRow[] R1 = T.Select(String.Format("TermId_Port={0} AND Msn='{1}'", Port, f.tbMsn.Text.Replace("'", "''")));
                if (R1.Length > 0)
                {
                    DbMessageBox box = new DbMessageBox("DSS1_CONFIG_TERMINAL_EXISTS", "DSS1_CONFIG_TERMINAL_ADD_CAPTION", true);
                    box.ShowDialog();
                    return;
                }
            }

            // Begin and End bracket the write; the new row gets Name and Msn, with the port from
            // the same Par(PortId) expression.
            m_Accessor.Begin(null);
            m_Accessor.Insert("DSS1T_TERMINALS", "Par(PortId)", Cols = new DbColFill[2] { 
                     new DbColFill("Name", f.tbName.Text),
                     new DbColFill("Msn", f.tbMsn.Text)});
            m_Accessor.End();
        }

        private void removeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no row is selected.
            DataRow R = fastDataGrid1.GetSelectedRow();
            if (R == null)
                return;
            m_Accessor.Begin(null);
            m_Accessor.Delete(R);
            m_Accessor.End();
        }

        private void removeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // After confirmation, every row in the grid's current view is deleted inside one Begin
            // and End pair.
            if (!DbYesNoForm.Question("COMMON_DELETE_ALL", "DSS1_CONFIG_TERMINAL_DELETE_ALL_QUESTION"))
                return;

            DataView Rows = fastDataGrid1.DataView;
            m_Accessor.Begin(null);
            foreach (DataRowView RV in Rows)
            {
                m_Accessor.Delete(RV.Row);
            }
            m_Accessor.End();
        }

        /// <summary>
        /// L2 toggles change which L2 options are allowed, so only the L2 logic is re-run.
        /// </summary>
        private void cbL2ForceActive_CheckedChanged(object sender, System.EventArgs e)
        {
            SetL2Controls();
        }

        private void cbL2Deactivate_CheckedChanged(object sender, System.EventArgs e)
        {
            SetL2Controls();
        }

        private void cbL2DeactiveError_CheckedChanged(object sender, System.EventArgs e)
        {
            SetL2Controls();
        }

        /// <summary>
        /// Reverse changes the effective NT that both the L2 and L3 logic use, so both are re-run.
        /// </summary>
        private void cbL3Reverse_CheckedChanged(object sender, System.EventArgs e)
        {
            SetControls();
        }

        private void cbMPT_CheckedChanged(object sender, System.EventArgs e)
        {
            SetControls();
        }

        private void cbNT_CheckedChanged(object sender, System.EventArgs e)
        {
            SetControls();
        }

        private void lbItf_TextChanged(object sender, System.EventArgs e)
        {
            SetControls();
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens pre-filled with the selected row; nothing happens without a
            // selection.
            DataRow R = fastDataGrid1.GetSelectedRow();
            if (R == null)
                return;

            DSS1TerminalsInput f = new DSS1TerminalsInput();
            f.tbName.Text = R["Name"].ToString();
            f.tbMsn.Text = R["Msn"].ToString();

            DialogResult D = f.ShowDialog();
            if (D != DialogResult.OK)
                return;

            string Port;
            DbDataTable T;

            T = m_Accessor.GetTable("DSS1T_TERMINALS");
            Port = m_Accessor.FormatParam("Par(PortId)");
            if (T != null && Port != null)
            {
                // The duplicate check excludes the edited row by TermId_Term, so keeping the same
                // Msn passes.
                DataRow[] R1 = T.Select(String.Format("TermId_Port={0} AND TermId_Term <> {2} AND Msn='{1}'", Port, f.tbMsn.Text.Replace("'", "''"), (Decimal)R["TermId_Term"]));
                if (R1.Length > 0)
                {
                    DbMessageBox box = new DbMessageBox("DSS1_CONFIG_TERMINAL_EXISTS", "COMMON_RENAME", true);
                    box.ShowDialog();
                    return;
                }
            }

            // Changes are written straight into the row and committed with EndEdit, not through
            // the m_Accessor Begin and End calls used by add and remove.
            R["Name"] = f.tbName.Text;
            R["Msn"] = f.tbMsn.Text;
            R.EndEdit();
        }
    }
}
