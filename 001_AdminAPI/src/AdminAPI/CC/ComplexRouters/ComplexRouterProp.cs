/*
 * Edits the records of one complex router in a sectioned grid and rebuilds the grid's columns from
 * the choices in two checked lists. Init registers the needed tables, wires up the destination
 * combos, the two checked-list assigns and the grid. AssignTable then lays out three grid
 * sections: compare columns, change columns and destination columns, followed by a time-condition
 * column. Column widths come from the custom config object delivered by the LoadCustomConfig event
 * and are saved back when the user resizes a column. Modal editors for info cells are opened from
 * timer1_Tick, which acts only while m_ModalAction is not None.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using AdminAPI.CC.Delete;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.ComplexRouters
{
    public partial class ComplexRouterProp : DbBasicView
    {
        #region Variables

        /// <summary>
        /// Values returned by AddNeededPar for the router table and its records table; later calls
        /// use them to refer to those tables.
        /// </summary>
        public int m_Routers;
        public int m_RoutersRecs;

        /// <summary>
        /// Result of CCDest.AddParams; both the destination combos and the destination grid columns
        /// use it.
        /// </summary>
        public int m_DestPar;
        public int m_Progress;
        public int m_TimeConditions;

        /// <summary>
        /// AddNeededPar results for the lookup tables that fill the compare combo columns in
        /// AssignCmpInt.
        /// </summary>
        public int m_Ports;
        public int m_Groups;
        public int m_Stations;
        public int m_PortTypes;
        public int m_StationTypes;
        public int m_Users;

	    /// <summary>
	    /// Pending editor request. timer1_Tick opens the matching dialog for the selected row and
	    /// then resets this to None.
	    /// </summary>
	    public ComplexRouterInfoType m_ModalAction = ComplexRouterInfoType.None;
        public DbAssignFastDataGrid m_Grid;     // nutno znát v podřízeném dialogu

        /// <summary>
        /// Checked-list assign for the compare section, created with the flag true.
        /// </summary>
        private ComplexRouterAssignChecked m_Cmp;
        /// <summary>
        /// Checked-list assign for the change section, created with the flag false.
        /// </summary>
        private ComplexRouterAssignChecked m_Change;
        /// <summary>
        /// Created on the first find request and then reused, so a find-next continues from the
        /// last search.
        /// </summary>
        private FindString m_Find = null;
        /// <summary>
        /// Formatted router key of the row whose compare or change dialog is open; exposed through
        /// GetActRowSelect.
        /// </summary>
        private string m_ActRoutSelect;
        private ComplexRouterAssignChecked m_ActSection;
        /// <summary>
        /// Width store filled by ComplexRouterProp_LoadCustomConfig; AssignSetWidth and the
        /// width-changed handler both need it to be set first.
        /// </summary>
        private ComplexRouterCfg m_Cfg;
		/// <summary>
		/// Source row for "add copy of row", kept in a field because CopyRow is a callback and
		/// cannot take it as an argument.
		/// </summary>
		private DataRow m_SelRow;

        #endregion

        #region Initialisation

        /// <summary>
        /// ComplexRouterCfg is registered as the custom config type here, which is what later lets
        /// the LoadCustomConfig handler cast its item to that type.
        /// </summary>
        public ComplexRouterProp()
        {
            InitializeComponent();
			AddCustomConfig(typeof(ComplexRouterCfg), true);
        }

        /// <summary>
        /// Registers all needed parameters before creating the assigns, because the assigns and
        /// fillers take the values these calls return.
        /// </summary>
        public override void Init()
        {
            m_Routers = AddNeededPar("CCT_COMPLEX_ROUTERS", "Par(RouterId)", "");
            // Records are ordered by Priority; the grid Order and the add/remove calls below use
            // the same column.
            m_RoutersRecs = AddNeededPar("CCT_COMPLEX_ROUTERS_RECORDS", "Par(RouterId)", "", null, "Priority");
            m_Ports = AddNeededPar("CCT_PORTS", "", "Name");
            m_Groups = AddNeededPar("CCT_GROUPS", "", "Name");
            m_Stations = AddNeededPar("CCT_STATIONS", "", "Name");
            m_PortTypes = AddNeededPar("CCT_PORT_TYPES", "", "Name");
            m_StationTypes = AddNeededPar("CCT_STATION_TYPES", "", "Name");
            m_Users = AddNeededPar("CCT_USERS", "", "Name");
            m_Progress = AddNeededPar("SW_PROGRESS", "", "Name", "", "Name");
            m_TimeConditions = AddNeededPar("DB_TIME_CONDITIONS", "", "Name");
            // Destination parameters are added after the lookup tables; CCAssignDest and
            // CCDest.AddToFastDataGrid both depend on the value stored here.
            m_DestPar = CCDest.AddParams(this);
            SetVisiblePar("RouterId");

            m_ModalAction = ComplexRouterInfoType.None;
            // The timer polls m_ModalAction, so it must run from Init on for the info cells to
            // open their editors.
            timer1.Enabled = true;

            // Binds the type and id combos of groupBox2 to the router's DefaultDest column.
            new CCAssignDest(this, comboBoxType, label8, comboBoxId, label7, null, m_DestPar, m_Routers, 
                             "DefaultDest", 50789375u);

            // The compare list comes first, then the change list; AssignTable reads them in that
            // same order to fill section 0 and section 1.
            m_Cmp = new ComplexRouterAssignChecked(this, checkedListBox2, button4, button3, checkBox7, button13, m_Routers, true);
            AddAssign(m_Cmp);
            m_Change = new ComplexRouterAssignChecked(this, checkedListBox1, button6, button5, checkBox4, button14, m_Routers, false);
            AddAssign(m_Change);

            // Sorting stays off so the row order shown always follows Priority, which the up and
            // down buttons change.
            m_Grid = Assign(fastDataGrid1, null, m_RoutersRecs);
            m_Grid.m_Grid.AllowSort = false;
            m_Grid.Order = "Priority";

            // Sections are shown by default. Setting checkBox1 raises CheckedChanged only if the
            // stored preference differs from its current state. For example, with a stored true
            // the handler runs and hides the sections; with false nothing fires and they stay
            // visible.
            fastDataGrid1.SectionsVisible = true;
            checkBox1.Checked = Main.m_UserPref.m_ComplexRoutersHideSections;
        }

        #endregion

        #region AssignTable

        /// <summary>
        /// Adds a compare combo whose first choice is -1 (none), followed by the Name/Id pairs of
        /// the given table. For text "PORT" the header becomes COMPLEX_ROUTERS_CMP_PORT, the width
        /// tag CMP_PORT and the default width 150.
        /// </summary>
        private void AssignCmpInt(int par, string text, string column)
        {
            DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
            item.AddConstFiller(new Decimal(-1), "COMMON_NONE", true);
            item.AddParFiller(par, "Name", "Id");
            item.HeaderText = "COMPLEX_ROUTERS_CMP_" + text;
            item.ColumnName = column;
			AssignSetWidth(item, "CMP_" + text, 150);
            item.BackColor = Color.FromArgb(153, 204, 255);
            m_Grid.m_Grid.Items.Add(item);
        }

        /// <summary>
        /// Adds a text column plus a ComplexRouterInfo item of the given type, so each such choice
        /// takes two grid items.
        /// </summary>
        private void AssignChangeStr(string sel, string column, ComplexRouterInfoType type)
        {
            FastDataGridItem item = new FastDataGridItem();
            item.HeaderText = "COMPLEX_ROUTERS_CHANGE_" + sel;
            item.ColumnName = column;
			AssignSetWidth(item, "CHANGE_" + sel, 150);
            item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
            m_Grid.m_Grid.Items.Add(item);
            ComplexRouterInfo item1 = new ComplexRouterInfo(this, type, null);
            m_Grid.m_Grid.Items.Add(item1);
        }

        /// <summary>
        /// Adds a three-state flag combo filled from CC_THREE_STATE_FLAG_ENUM, with a default width
        /// of 100.
        /// </summary>
        private void AssignChangeFlag(string sel, string column)
        {
            DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
            item.HeaderText = "COMPLEX_ROUTERS_CHANGE_" + sel;
            item.AddConstFillersFromEnum("CC_THREE_STATE_FLAG_ENUM", true, "COMPLEX_ROUTERS_FLAG_");
            item.ColumnName = column;
			AssignSetWidth(item, "CHANGE_" + sel, 100);
            item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
            m_Grid.m_Grid.Items.Add(item);
        }

		/// <summary>
		/// Loads the saved width for the tag, or def if none is stored, and keeps the tag on the
		/// item so fastDataGrid1_ColumnWidthChanged can save a new width under the same key.
		/// </summary>
		public void AssignSetWidth(FastDataGridItem item, string tag, int def)
		{
			item.Width = m_Cfg.GetVal(tag, def);
			item.Tag = tag;
		}

		/// <summary>
		/// Rebuilds every grid column from scratch. Compare columns go into section 0, change
		/// columns into section 1 and destination columns into section 2; each section's EndIndex
		/// equals the next one's StartIndex. Example: a compare info item plus PORT and
		/// CALLED_PREFIX gives 1 + 1 + 2 = 4 items, so section 0 covers 0 to 4 and section 1 starts
		/// at 4.
		/// </summary>
		public void AssignTable()
        {
            m_Grid.m_Grid.Items.Clear();

            // prefixy CMP
            ComplexRouterInfoType cmpType = m_Cmp.GetInfoType();
            // The leading info item appears only when the compare list reports a type other than
            // None.
            if (cmpType != ComplexRouterInfoType.None)
            {
                ComplexRouterInfo item = new ComplexRouterInfo(this, cmpType, m_Cmp);
                m_Grid.m_Grid.Items.Add(item);
            }

            // sekce z
            fastDataGrid1.Sections[0].Color = Color.FromArgb(153, 204, 255);
            // Section colors match the back colors given to their columns below: fixed light blue
            // for compare, the user preference color for change, and the window color for the
            // destination.
            fastDataGrid1.Sections[1].Color = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
            fastDataGrid1.Sections[2].Color = SystemColors.Window;

            int n, i;
            int count = m_Cmp.GetColumnCount();
            string str;
            // Null entries in the list are skipped. A name not matched by any case adds no column.
            for (i = 0; i < count; i++)
            {
                str = m_Cmp.GetColumn(i);
                if (str != null)
                {
                    switch (str)
                    {
                        case "PORT":
                            AssignCmpInt(m_Ports, str, "CmpPort");
                            break;

					   case "GROUP":
                            AssignCmpInt(m_Groups, str, "CmpGroup");
                            break;

                        case "STATION":
                            AssignCmpInt(m_Stations, str, "CmpStation");
                            break;

                        case "PORT_TYPE":
                            AssignCmpInt(m_PortTypes, str, "CmpPortType");
                            break;

                        case "STATION_TYPE":
                            AssignCmpInt(m_StationTypes, str, "CmpStationType");
                            break;

                        case "USER":
                            AssignCmpInt(m_Users, str, "CmpUser");
                            break;

                        // Both prefix kinds share one code path; the ternaries choose the column
                        // and the info type, for example CALLING_PREFIX maps to pCmpCallingPrefix
                        // and CallingPrefix.
                        case "CALLED_PREFIX":
                        case "CALLING_PREFIX":
                            {
                                FastDataGridItem item = new FastDataGridItem();
                                item.HeaderText = "COMPLEX_ROUTERS_CMP_" + str;
                                item.ColumnName = (str == "CALLED_PREFIX" ? "pCmpCalledPrefix" : "pCmpCallingPrefix");
								AssignSetWidth(item, "CMP_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);
                                item.BackColor = Color.FromArgb(153, 204, 255);
                                ComplexRouterInfo item1 = new ComplexRouterInfo(this,
                                   (str == "CALLED_PREFIX" ? ComplexRouterInfoType.CalledPrefix : 
                                                             ComplexRouterInfoType.CallingPrefix), null);
                                m_Grid.m_Grid.Items.Add(item1);
                                break;
                            }

                        case "CALLED_SCHEME":
                        case "CALLING_SCHEME":
                            {
                                CCAddress cExpression = new CCAddress();
                                // The new items are appended at the current end of the list. The
                                // lines after this treat the last two items as the scheme and
                                // sub-type columns.
                                cExpression.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, 7, 
                                    "COMPLEX_ROUTERS_SCHEME_" + str,
                                    "COMPLEX_ROUTERS_PH_TYPE_" + str,
                                    "",
                                    (str == "CALLED_SCHEME" ? "CmpCalledScheme" : "CmpCallingScheme"),
                                    (str == "CALLED_SCHEME" ? "CmpCalledSubType" : "CmpCallingSubType"),
                                    "", "COMMON_NONE", "COMMON_NONE", "", UInt32.MaxValue, "", "");
								AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 2], "CMP_" + str + "_SCHEME", 120);
                                m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 2].BackColor = Color.FromArgb(153, 204, 255);
								AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1], "CMP_" + str + "_TYPE", 120);
                                m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1].BackColor = Color.FromArgb(153, 204, 255);
                                break;
                            }

                        // Call type combo: -1 means none, followed by the values of CP_CALL_TYPE.
                        case "CALL_TYPE":
                            {
                                DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMMON_NONE", true);
                                item.AddConstFillersFromEnumValue("CP_CALL_TYPE", true, "CP_CALL_TYPE_");
                                item.HeaderText = "COMPLEX_ROUTERS_CMP_CALL_TYPE";
                                item.ColumnName = "CmpCallType";
								AssignSetWidth(item, "CMP_" + str, 150);
                                item.BackColor = Color.FromArgb(153, 204, 255);
                                m_Grid.m_Grid.Items.Add(item);
                                break;
                            }

                        // Text compare uses a text column followed by an info item of type
                        // TextPrefix, which opens the prefix editor.
                        case "TEXT":
                            {
                                FastDataGridItem item = new FastDataGridItem();
                                item.HeaderText = "COMPLEX_ROUTERS_CMP_TEXT";
                                item.ColumnName = "pCmpText";
								AssignSetWidth(item, "CMP_" + str, 150);
                                item.BackColor = Color.FromArgb(153, 204, 255);
                                m_Grid.m_Grid.Items.Add(item);
                                ComplexRouterInfo item1 = new ComplexRouterInfo(this, ComplexRouterInfoType.TextPrefix, null);
                                m_Grid.m_Grid.Items.Add(item1);
                                break;
                            }
                    }
                }
            }

            fastDataGrid1.Sections[0].StartIndex = 0;
            // The last item gets a bold line to mark the section edge. With no items at all both
            // indexes collapse to 0.
            if (m_Grid.m_Grid.Items.Count > 0)
            {
                m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1].BoldLine = true;
                fastDataGrid1.Sections[0].EndIndex = m_Grid.m_Grid.Items.Count;
                fastDataGrid1.Sections[1].StartIndex = m_Grid.m_Grid.Items.Count;
            }
            else
            {
                fastDataGrid1.Sections[0].EndIndex = 0;
                fastDataGrid1.Sections[1].StartIndex = 0;
            }

            // prefix change
            ComplexRouterInfoType changeType = m_Change.GetInfoType();
            // Same pattern as the compare section: an optional leading info item from the change
            // list.
            if (changeType != ComplexRouterInfoType.None)
            {
                ComplexRouterInfo item = new ComplexRouterInfo(this, changeType, m_Change);
                m_Grid.m_Grid.Items.Add(item);
            }

            // sekce nahradit
            count = m_Change.GetColumnCount();
            // Change columns use the user preference back color and width tags starting with
            // CHANGE_.
            for (i = 0; i < count; i++)
            {
                str = m_Change.GetColumn(i);
                if (str != null)
                {
                    switch (str)
                    {
                        case "CALLED_FORMAT":
                            AssignChangeStr(str, "pChangeCalledInfo", ComplexRouterInfoType.CalledFormat);
                            break;

                        case "CALLING_FORMAT":
                            AssignChangeStr(str, "pChangeCallingInfo", ComplexRouterInfoType.CallingFormat);
                            break;

                        case "TEXT":
                            AssignChangeStr(str, "pChangeText", ComplexRouterInfoType.TextFormat);
                            break;

                        case "FACILITY":
                            AssignChangeFlag(str, "Flags_FACILITY");
                            break;

                        case "REDIRECTING":
                            AssignChangeFlag(str, "Flags_REDIRECTING");
                            break;

                        case "NEXT_NUMBERS":
                            AssignChangeFlag(str, "Flags_NEXT_NUMBERS");
                            break;

                        // A single PROGRESS_END choice yields two flag columns, with the selectors
                        // PROGRESS_ENDB and PROGRESS_ENDW.
                        case "PROGRESS_END":
                            AssignChangeFlag("PROGRESS_ENDB", "Flags_PROGRESS_ENDB");
                            AssignChangeFlag("PROGRESS_ENDW", "Flags_PROGRESS_ENDW");
                            break;

                        case "CALLED_SCHEME":
                        case "CALLING_SCHEME":
                            {
                                CCAddress cExpression = new CCAddress();
                                cExpression.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, 7, 
                                       "COMPLEX_ROUTERS_SCHEME_" + str,
                                       "COMPLEX_ROUTERS_PH_TYPE_" + str,
                                       "",
                                       (str == "CALLED_SCHEME" ? "ChangeCalledScheme" : "ChangeCallingScheme"),
                                       (str == "CALLED_SCHEME" ? "ChangeCalledSubType" : "ChangeCallingSubType"),
                                       "", "COMMON_NONE", "COMMON_NONE", "", UInt32.MaxValue, "", "");
                                // Widths and colors are set only when at least two items exist, so
                                // the index Count - 2 stays in range.
                                if (m_Grid.m_Grid.Items.Count > 1)
                                { 
									AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 2], "CHANGE_" + str + "_SCHEME", 120);
                                    m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 2].BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
									AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1], "CHANGE_" + str + "_TYPE", 120);
                                    m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1].BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
                                }
                                break;
                            }

                        // Adds three combos for numbering plan, screening and presentation; each
                        // starts with -1 (no change). All three share the width tag CHANGE_ plus
                        // the choice name, so they load the same saved width.
                        case "CALLED_ATTRS":
                        case "CALLING_ATTRS":
                            {
                                DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMPLEX_ROUTERS_FLAG_NO_CHANGE", true);
                                item.AddConstFillersFromEnumValue("CP_NUMBERING_PLAN", true, "ADDRESS_ATTR_");
                                item.HeaderText = "COMPLEX_ROUTERS_" + str + "_NUMBERING_PLAN";
                                item.ColumnName = (str == "CALLED_ATTRS" ? "ChangeCalledNumPlan" : "ChangeCallingNumPlan");
                                item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
								AssignSetWidth(item, "CHANGE_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);

                                item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMPLEX_ROUTERS_FLAG_NO_CHANGE", true);
                                item.AddConstFillersFromEnumValue("CP_SCREENING_IND", true, "ADDRESS_ATTR_");
                                item.HeaderText = "COMPLEX_ROUTERS_" + str + "_SCREENING";
                                item.ColumnName = (str == "CALLED_ATTRS" ? "ChangeCalledScreening" : "ChangeCallingScreening");
                                item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
								AssignSetWidth(item, "CHANGE_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);

                                item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMPLEX_ROUTERS_FLAG_NO_CHANGE", true);
                                item.AddConstFillersFromEnumValue("CP_PRESENTATION_IND", true, "ADDRESS_ATTR_");
                                item.HeaderText = "COMPLEX_ROUTERS_" + str + "_PRESENTATION";
                                item.ColumnName = (str == "CALLED_ATTRS" ? "ChangeCalledPresentation" : "ChangeCallingPresentation");
                                item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
								AssignSetWidth(item, "CHANGE_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);
                                break;
                            }

                        // Uses the same header as the compare call-type column but writes to
                        // ChangeCallType.
                        case "CALL_TYPE":
                            {
                                DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMMON_NONE", true);
                                item.AddConstFillersFromEnumValue("CP_CALL_TYPE", true, "CP_CALL_TYPE_");
                                item.HeaderText = "COMPLEX_ROUTERS_CMP_CALL_TYPE";
                                item.ColumnName = "ChangeCallType";
                                item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
								AssignSetWidth(item, "CHANGE_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);
                                break;
                            }

                        // Tone choices come from the SW_PROGRESS table, with -1 as none.
                        case "CALLED_TONE":
                            {
                                DbFastDataGridComboBox item = new DbFastDataGridComboBox(m_Grid);
                                item.AddConstFiller(new Decimal(-1), "COMMON_NONE", true);
                                item.AddParFiller(m_Progress, "Name", "Id");
                                item.HeaderText = "COMPLEX_ROUTERS_CHANGE_CALLED_TONE";
                                item.ColumnName = "ChangeCalledTone";
                                item.BackColor = Color.FromArgb(Main.m_UserPref.m_FastDataGridBackColor);
								AssignSetWidth(item, "CHANGE_" + str, 150);
                                m_Grid.m_Grid.Items.Add(item);
                                break;
                            }
                    }
                }
            }
            // Closes section 1 and opens section 2 at the same index. If there are still no items,
            // both become 0.
            if (m_Grid.m_Grid.Items.Count > 0)
            {
                m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1].BoldLine = true;
                fastDataGrid1.Sections[1].EndIndex = m_Grid.m_Grid.Items.Count;
                fastDataGrid1.Sections[2].StartIndex = m_Grid.m_Grid.Items.Count;
            }
            else
            {
                fastDataGrid1.Sections[1].EndIndex = 0;
                fastDataGrid1.Sections[2].StartIndex = 0;
            }

            // Adds the destination type and id columns. The next two lines take them as the last
            // two items.
            CCDest.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, 
                  327613439u, m_DestPar, "DEST_TYPE", "DEST_ID", "Dest");
			AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 2], "DEST_TYPE", 130);
			AssignSetWidth(m_Grid.m_Grid.Items[m_Grid.m_Grid.Items.Count - 1], "DEST_ID", 130);
            // Section 2 ends before the time-condition column, so that column belongs to no
            // section.
            fastDataGrid1.Sections[2].EndIndex = m_Grid.m_Grid.Items.Count;

            DbFastDataGridComboBox itemTimeCond = new DbFastDataGridComboBox(m_Grid);
            // Unlike the other combos, the none value here is 0, not -1.
            itemTimeCond.AddConstFiller(new Decimal(0), "COMMON_NONE", true);
            itemTimeCond.AddParFiller(m_TimeConditions, "Name", "Id");
            itemTimeCond.HeaderText = "TC_0";
            itemTimeCond.ColumnName = "TimeCond";
			AssignSetWidth(itemTimeCond, "TIME_COND", 130);
            m_Grid.m_Grid.Items.Add(itemTimeCond);
        }

        #endregion

        #region Event procedures

        /// <summary>
        /// Adds a record under the current router; -1 is passed along with the Priority column.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Grid.Add("CCT_COMPLEX_ROUTERS_RECORDS", "Par(RouterId)", "Par(RouterId),0", "Routers_ParentTabId", "Priority", new Decimal(-1));
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
			m_Grid.Remove("CCT_COMPLEX_ROUTERS_RECORDS", "Par(RouterId)", "Par(RouterId),0", "Routers_ParentTabId", "Priority");
        }

        /// <summary>
        /// Asks for confirmation first, and does nothing if the parent provides no RouterId.
        /// </summary>
        private void odebratVšeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Common.Utils.ConfirmDeleteDialog(this, m_RoutersRecs))
                return;
            object parRouterId = GetProvidedParFromParent("RouterId");

            if (parRouterId == null)
				return;

            // Deletes every record whose Routers_ParentTabId matches the router parameter.
            CCDeleteDb deleteDb = new CCDeleteDb(m_Accessor);
            deleteDb.RemoveAll(this, m_RoutersRecs, "Routers_ParentTabId", "Par(RouterId)");
        }

        /// <summary>
        /// Inserts a new row before the selected one; the context menu enables this only when a row
        /// is selected.
        /// </summary>
        private void vložitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Grid.InsertAheadSelectedRow("Par(RouterId),0");
        }

        /// <summary>
        /// Find-next is enabled only when the search string entered is not empty.
        /// </summary>
        private void najítToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_Find == null)
            {
                m_Find = new FindString(fastDataGrid1, "COMPLEX_ROUTERS_0");
            }
            m_Find.FindFirst();
			najítDalšíToolStripMenuItem.Enabled = (m_Find.m_FindString != "");
        }

        /// <summary>
        /// Without an earlier search this behaves like a first find, so F5 works before F3 has been
        /// used.
        /// </summary>
        private void najítDalšíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_Find == null)
            {
                m_Find = new FindString(fastDataGrid1, "COMPLEX_ROUTERS_0");
                m_Find.FindFirst();
                return;
            }
            m_Find.FindNext();
        }

        /// <summary>
        /// Items that act on rows need at least one row; inserts need a selected row.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            removeToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
            odebratVšeToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
            najítToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
            najítDalšíToolStripMenuItem.Enabled = fastDataGrid1.GetRowsCount() > 0;
            vložitToolStripMenuItem.Enabled = fastDataGrid1.GetSelectedRow() != null;
            vložitZaVybranyToolStripMenuItem.Enabled = fastDataGrid1.GetSelectedRow() != null;
            // This later assignment sets the final state of find-next: enabled only when a search
            // exists and its string is not empty.
            najítDalšíToolStripMenuItem.Enabled = m_Find != null && m_Find.m_FindString != "";
        }

        /// <summary>
        /// Both buttons move the selected row one step in Priority order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_Grid.ChangeSelectedRowOrderUp();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            m_Grid.ChangeSelectedRowOrderDown();
        }

        private void vložitZaVybranyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Grid.InsertBehindSelectedRow("Par(RouterId),0");
        }

        /// <summary>
        /// Give an open compare or change dialog access to the row key and section that timer1_Tick
        /// stored just before showing it.
        /// </summary>
        public string GetActRowSelect()
        {
            return m_ActRoutSelect;
        }

        public ComplexRouterAssignChecked GetActSection()
        {
            return m_ActSection;
        }

        /// <summary>
        /// Opens the editor for a pending request on the selected row. Without a selected row the
        /// request stays pending, and the next tick tries again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_ModalAction == ComplexRouterInfoType.None)
                return;
            DataRow row = m_Grid.m_Grid.GetSelectedRow();

            if (row == null)
                return;

            // Stopping the timer while the modal dialog is open prevents further ticks from
            // starting a second editor.
            timer1.Enabled = false;

            switch (m_ModalAction)
            {
                case ComplexRouterInfoType.ChangeInfo:
                case ComplexRouterInfoType.ChangeButton:
                    {
                        ComplexRoutersChange cExpression = new ComplexRoutersChange();
                        // The key and section are stored before SetParameter so the getters return
                        // values for this row while the dialog is open.
                        m_ActRoutSelect = m_Accessor.FormatParam("Par(RouterId)," + row["Routers_KeyId"]);
                        m_ActSection = m_Change;
                        cExpression.SetParameter(this);
                        cExpression.ShowDialog(this);
                        break;
                    }

                case ComplexRouterInfoType.CmpInfo:
                case ComplexRouterInfoType.CmpButton:
                    {
                        ComplexRoutersCmp cExpression = new ComplexRoutersCmp();
                        m_ActRoutSelect = m_Accessor.FormatParam("Par(RouterId)," + row["Routers_KeyId"]);
                        m_ActSection = m_Cmp;
                        cExpression.SetParameter(this);
                        cExpression.ShowDialog(this);
                        break;
                    }

				// Format and prefix editors read m_ModalAction, which is why it is reset only
				// after this switch has finished.
				case ComplexRouterInfoType.CalledFormat:
					EditFormat(row, "pChangeCalledInfo");
					break;

				case ComplexRouterInfoType.TextFormat:
					EditFormat(row, "pChangeText");
					break;

				case ComplexRouterInfoType.CallingFormat:
					EditFormat(row, "pChangeCallingInfo");
					break;
					
				case ComplexRouterInfoType.CalledPrefix:
					EditPrefix(row, "pCmpCalledPrefix");
					break;

				case ComplexRouterInfoType.TextPrefix:
					EditPrefix(row, "pCmpText");
					break;

				case ComplexRouterInfoType.CallingPrefix:
					EditPrefix(row, "pCmpCallingPrefix");
					break;
            }

            // Restarts polling and clears the request, so one click opens exactly one editor.
            timer1.Enabled = true;
            m_ModalAction = ComplexRouterInfoType.None;
        }

		/// <summary>
		/// Looks up the column by name; if the records table has no such column, nothing happens.
		/// The edited text is written back only when the dialog returns OK.
		/// </summary>
		private void EditFormat(DataRow row, string idxColName)
		{
			int index = row.Table.Columns.IndexOf(idxColName);
			if (index < 0)
				return;
			ComplexRoutersFormat cExpression = new ComplexRoutersFormat();
			cExpression.m_InfoType = m_ModalAction;
			cExpression.m_EditedFormat = row[index].ToString();
			if (cExpression.ShowDialog() == DialogResult.OK)
				row[index] = cExpression.m_EditedFormat;
		}

		/// <summary>
		/// Same flow as EditFormat, for prefix columns and the prefix dialog.
		/// </summary>
		private void EditPrefix(DataRow row, string idxColName)
		{
			int index = row.Table.Columns.IndexOf(idxColName);
			if (index < 0)
				return;
			ComplexRoutersPrefix cExpression = new ComplexRoutersPrefix();
			cExpression.m_InfoType = m_ModalAction;
			cExpression.m_EditedPrefix = row[index].ToString();
			if (cExpression.ShowDialog() == DialogResult.OK)
				row[index] = cExpression.m_EditedPrefix;
		}

		/// <summary>
		/// The copy is appended at the end with the source row's TimeCond; CopyRow fills in the
		/// rest once the new row exists.
		/// </summary>
		private void přidatKopiiŘádkuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_SelRow = m_Grid.m_Grid.GetSelectedRow();
			if (m_SelRow == null)
				return;
			m_Grid.InsertInTheEnd("Par(RouterId)," + m_SelRow["TimeCond"], null, new WrapperDataRowDel(CopyRow));
		}

		/// <summary>
		/// Copies every column except the key, parent, Priority and TimeCond, which the insert sets
		/// for the new row. Any exception ends the copy silently, so later columns can stay
		/// uncopied.
		/// </summary>
		private void CopyRow(DataRow row)
		{
			try 
			{
				foreach (DataColumn column in m_SelRow.Table.Columns)
					if (column.ColumnName != "Routers_KeyId" &&
						column.ColumnName != "Routers_ParentTabId" &&
						column.ColumnName != "Priority" &&
						column.ColumnName != "TimeCond")
						row[column.ColumnName] = m_SelRow[column.ColumnName];
			}
			catch {}
		}

		/// <summary>
		/// The checkbox hides the sections, and its state is saved to the user preferences for the
		/// next Init.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            fastDataGrid1.SectionsVisible = !checkBox1.Checked;
            Main.m_UserPref.m_ComplexRoutersHideSections = checkBox1.Checked;
        }

		/// <summary>
		/// The cast gives null if the item is not a ComplexRouterCfg.
		/// </summary>
		private void ComplexRouterProp_LoadCustomConfig(DbCustomItem CustomItem)
		{
			m_Cfg = CustomItem as ComplexRouterCfg;
		}

		/// <summary>
		/// Saves the new width under the resized item's tag; untagged items are ignored. Those tags
		/// were set by AssignSetWidth when the columns were built.
		/// </summary>
		private void fastDataGrid1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			FastDataGridItem item = fastDataGrid1.GetItem(e);
			if (item == null || item.Tag == null)
				return;
			m_Cfg.SetVal(item.Tag.ToString(), fastDataGrid1.GetColumnWidth(e.ColumnIndex));
		}

		#endregion
	}
}
