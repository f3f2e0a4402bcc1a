/*
 * Edits which stations are assigned to the current port and terminal, and which of them is active.
 * PortsStationsProp lists the assigned stations. It lets the user add a station that has
 * Owner_PortId -1 or remove one, and it binds a combo box to ParActiveStation. ParActiveStation
 * keeps a one-row table with the Id of the station whose Owner_Order is 0, or -1 when there is
 * none. Choosing a station in that table renumbers Owner_Order so the chosen station gets 0 and
 * the others get 1, 2, ... The m_Change flag stops each handler from reacting to edits made by the
 * other.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System;

namespace AdminAPI.CC.Ports
{
    public class ParActiveStation : Wrapper.DbNeededPar
    {
        private DataTable m_Table;
        private DataView m_StatView;
        private bool m_Change;

        /// <summary>
        /// Rebuilds the station view for the current PortId and TerminalId. The old view's handler
        /// is detached first so it stops writing into m_Table. If FormatParam yields null, the
        /// method returns with m_DataView left null.
        /// </summary>
        protected override void SetDataView()
        {
            m_DataView = null;
            if (m_StatView != null)
            {
                m_StatView.ListChanged -= StatView_ListChanged;
                m_StatView = null;
            }
            string filter;
            DataTable stations = GetTable("CCT_STATIONS");
            filter = FormatParam("Owner_PortId=Par(PortId) AND Owner_TerminalId=Par(TerminalId)");
            if (filter == null)
                return;
            // The view is sorted by Owner_Order, so the active station (order 0) comes first.
            // Orders 0,1,2 give the first row's Id. Orders 1,2 or an empty view give -1.
            m_StatView = new DataView(stations, filter, "Owner_Order", DataViewRowState.CurrentRows);
            // The flag keeps the write to m_Table from running DataViewListChanged, which would
            // renumber the stations.
            m_Change = true;
            if (m_StatView.Count == 0)
                m_Table.Rows[0][0] = -1;
            else if ((decimal)m_StatView[0].Row["Owner_Order"] == 0)
                m_Table.Rows[0][0] = m_StatView[0].Row["Id"];
            else
                m_Table.Rows[0][0] = -1;
            m_Change = false;
            m_StatView.ListChanged += StatView_ListChanged;
            m_DataView = m_Table.DefaultView;
        }

        /// <summary>
        /// Recomputes the active Id after the station list changes. The check is skipped while
        /// DataViewListChanged is renumbering, because those edits raise this event.
        /// </summary>
        private void StatView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (m_Change)
                return;
            m_Change = true;
            if (m_StatView != null)
            {
                if (m_StatView.Count == 0)
                    m_Table.Rows[0][0] = -1;
                else if ((decimal)m_StatView[0].Row["Owner_Order"] == 0)
                    m_Table.Rows[0][0] = m_StatView[0].Row["Id"];
                else
                    m_Table.Rows[0][0] = -1;
            }
            m_Change = false;
        }        

        /// <summary>
        /// Runs when the active Id in m_Table changes, for example from the combo box. With station
        /// 7 chosen and rows Id5:0, Id7:1, Id9:2, the result is 7:0, 5:1, 9:2. With -1 chosen, the
        /// stations are numbered 1..n and none gets 0.
        /// </summary>
        private void DataViewListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (m_Change)
                return;
            int id = m_StatView.Table.Columns.IndexOf("Id");
            int order = m_StatView.Table.Columns.IndexOf("Owner_Order");
            if (id < 0 || order < 0)
                return;
            decimal stationId = (decimal)m_Table.Rows[0][0];
            m_Change = true;
            int newOrder = 1;
            if (m_StatView != null)
            {
                // The rows are copied first because editing Owner_Order re-sorts the sorted view
                // while it is being enumerated.
                List<DataRow> I = new List<DataRow>();
                foreach (DataRowView R in m_StatView)
                    I.Add(R.Row);
                foreach (DataRow Row in I)
                    if (stationId != (decimal)Row[id])
                    {
                        // A value is written only when it differs, which avoids needless row edits
                        // and change events.
                        if ((decimal)Row[order] != newOrder)
                        {
                            Row[order] = newOrder;
                            Row.EndEdit();
                        }
                        newOrder++;
                    }
                    else if ((decimal)Row[order] != 0)
                    {
                        Row[order] = 0;
                        Row.EndEdit();
                    }
            }
            m_Change = false;
        }        

        protected override void CacheData()
        {
            // Passes CacheDataDone to Begin and requests the station columns that this parameter
            // reads.
            Begin(new Wrapper.WrapperVoidDel(CacheDataDone));
            ReadColumns("CCT_STATIONS", "Name,Owner_PortId,Owner_TerminalId,Owner_Order");
            End();
        }

        public ParActiveStation(Wrapper.DbBasicView view) : base(view)
        {
            // If the station table is unavailable, the parameter is marked inaccessible and no
            // table is built.
            if (GetTable("CCT_STATIONS") == null)
            {
                Inaccessible();
                return;
            }
            m_Table = new DataTable();
            m_Table.Columns.Add(new DataColumn("StationId", typeof(decimal)));
            DataRow Row = m_Table.NewRow();
            // A value of -1 means no active station. It matches the constant entry in the combo
            // box.
            Row[0] = -1;
            m_Table.Rows.Add(Row);
            m_Table.DefaultView.ListChanged += DataViewListChanged;
        }
    }
    
    public class PortsStationsProp : Wrapper.DbBasicView
    {
        private Wrapper.DbAssignListBox m_ListBox;
        /// <summary>
        /// Handles returned by AddNeededPar; they are later passed to GetNeededPar.
        /// </summary>
        private int m_Stations;
        private int m_ActiveStation;
        private int m_Ports;

        private System.ComponentModel.IContainer components;
        private Label label3;
        public ListBox listBox1;
        private Label label2;
        public ComboBox comboBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        

        public PortsStationsProp()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // The port's StackId is used when adding a station, to detect a SIP port.
            m_Ports = AddNeededPar("CCT_PORTS", "Par(PortId)", "StackId");                 
            m_Stations = AddNeededPar("CCT_STATIONS", "", "Name,Contact_pInfo,Owner_PortId,Owner_TerminalId,Owner_Order,Flags_RESEND_MSG,Flags_SIP",
                "Owner_PortId=Par(PortId) AND Owner_TerminalId=Par(TerminalId)", null);
            SetVisiblePar("PortId");
            m_ActiveStation = AddNeededPar(new ParActiveStation(this));
            // List of assigned stations
            m_ListBox = new Wrapper.DbAssignListBox(this, listBox1, label3);
            // Each entry is shown as "Name (Contact_pInfo)".
            m_ListBox.AddParCombinedFiller(m_Stations, "Id", "Name,Contact_pInfo", "{0} ({1})", false);
            m_ListBox.AddPar(m_Stations, false,
                new Wrapper.DbAssignColumn("Owner_PortId", typeof(decimal)),
                new Wrapper.DbAssignColumn("Owner_TerminalId", typeof(decimal)));
            m_ListBox.CheckRows = false;
            AddAssign(m_ListBox);
            // Active station selection
            Wrapper.DbAssignComboBox C = new Wrapper.DbAssignComboBox(this, comboBox1, label2, m_ActiveStation, "StationId");
            // The -1 entry matches the Id that ParActiveStation stores when no station has order
            // 0.
            C.AddConstFiller((decimal)-1, "COMMON_NONE", true);
            C.AddParCombinedFiller(m_Stations, "Id", "Name,Contact_pInfo", "{0} ({1})", false);
            C.AddPar(m_Stations, false,
                new Wrapper.DbAssignColumn("Owner_PortId", typeof(decimal)),
                new Wrapper.DbAssignColumn("Owner_TerminalId", typeof(decimal)));
            C.CheckRows = false;
            AddAssign(C);
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Remove is offered only when a list entry is selected.
            removeToolStripMenuItem.Enabled = listBox1.SelectedIndex >= 0;
        }

        /// <summary>
        /// Unassigns the selected station by setting its owner columns and order to -1, which also
        /// makes it appear again in the add dialog.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow R = m_ListBox.GetSelectedRow();
            if (R != null)
            {
                R.BeginEdit();
                R["Owner_PortId"] = -1;
                R["Owner_TerminalId"] = -1;
                decimal order = (decimal)R["Owner_Order"];
                R["Owner_Order"] = -1;
                R.EndEdit();
                // If the removed station was active, the list's first row becomes active. Orders
                // 0,1,2 with 0 removed leave 0,2.
                if (order == 0)
                {
                    R = m_ListBox.GetRow(0);
                    if (R != null)
                    {
                        R.BeginEdit();
                        R["Owner_Order"] = 0;
                        R.EndEdit();
                    }
                }
            }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is done while the station parameter has no data.
            if (GetNeededPar(null, m_Stations) == null)
                return;
            DataTable T = m_Accessor.GetTable("CCT_STATIONS");
            if (T != null)
            {
                PortAddStation Dlg = new PortAddStation();
                // The dialog offers only unassigned stations (Owner_PortId -1), sorted by name.
                Dlg.m_DataView = new DataView(T, "Owner_PortId=-1", "Name", DataViewRowState.CurrentRows);
                if (Dlg.ShowDialog() == DialogResult.OK)
                    if (Dlg.m_SelectedRow != null)
                    {
                        DataView stations = GetNeededPar(null, m_Stations);
                        if (stations == null)
                            return;
                        // Computes the maximum order plus one. Orders 0,1,3 give 4, and an empty
                        // list gives 0, so the first added station becomes active.
                        decimal order = 0;
                        foreach (DataRowView RV in stations)
                            if ((decimal)RV["Owner_Order"] >= order)
                            {
                                order = (decimal)RV["Owner_Order"];
                                order++;
                            }
                        object portId = GetProvidedParFromParent("PortId");
                        object terminalId = GetProvidedParFromParent("TerminalId");
                        // Without a port or terminal from the parent, the chosen row is left
                        // unchanged.
                        if (portId == null || terminalId == null)
                            return;
                        DataView Ports = GetNeededPar(null, m_Ports);
                        Dlg.m_SelectedRow.BeginEdit();
                        // A station added to a SIP-stack port is flagged to resend messages and
                        // gets the SIP station class.
                        if (Ports != null && Ports.Count > 0 && Ports[0]["StackId"].ToString() == "SIP")
                        {
                            Dlg.m_SelectedRow["Flags_RESEND_MSG"] = true;
                            Dlg.m_SelectedRow["StationClass"] = "SIP";
                        }
                        Dlg.m_SelectedRow["Owner_PortId"] = portId;
                        Dlg.m_SelectedRow["Owner_TerminalId"] = terminalId;
                        Dlg.m_SelectedRow["Owner_Order"] = order;
                        Dlg.m_SelectedRow.EndEdit();
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the active-station combo box on top and the assigned-station list below it. The
        /// list has an Add/Remove context menu whose Opening handler updates whether Remove is
        /// enabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label3 = new Label();
            listBox1 = new ListBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            addToolStripMenuItem = new ToolStripMenuItem();
            removeToolStripMenuItem = new ToolStripMenuItem();
            label2 = new Label();
            comboBox1 = new ComboBox();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(15, 74);
            label3.Name = "label3";
            label3.Size = new Size(135, 13);
            label3.TabIndex = 9;
            label3.Tag = "PORTS_STATION_LIST";
            label3.Text = "Seznam přiřazených stanic";
            // listBox1
            listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBox1.ContextMenuStrip = contextMenuStrip1;
            listBox1.FormattingEnabled = true;
            listBox1.IntegralHeight = false;
            listBox1.Location = new Point(35, 90);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(301, 366);
            listBox1.TabIndex = 8;
            // contextMenuStrip1
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { addToolStripMenuItem, removeToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(126, 48);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            // addToolStripMenuItem
            addToolStripMenuItem.Name = "addToolStripMenuItem";
            addToolStripMenuItem.Size = new Size(125, 22);
            addToolStripMenuItem.Tag = "COMMON_ADD";
            addToolStripMenuItem.Text = "Přidat";
            addToolStripMenuItem.Click += addToolStripMenuItem_Click;
            // removeToolStripMenuItem
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new Size(125, 22);
            removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            removeToolStripMenuItem.Text = "Odebrat";
            removeToolStripMenuItem.Click += removeToolStripMenuItem_Click;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(15, 18);
            label2.Name = "label2";
            label2.Size = new Size(78, 13);
            label2.TabIndex = 7;
            label2.Tag = "PORTS_ACTIVE_STATION";
            label2.Text = "Aktivní stanice";
            // comboBox1
            comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(35, 34);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(301, 21);
            comboBox1.TabIndex = 6;
            // PortsStationsProp
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(label3);
            Controls.Add(listBox1);
            Controls.Add(label2);
            Controls.Add(comboBox1);
            Name = "PortsStationsProp";
            Size = new Size(369, 474);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
