/*
 * Shows the users of one group in a grid, with a read and a write checkbox for each of twelve
 * areas, and stores each checkbox as one bit in a pair of rights rows per user. SetData rebuilds a
 * local table from the users, logins and rights parameters, binds it to the grid and reselects the
 * login named by the LoginId parameter. When a checkbox is toggled, the dirty-state handler flips
 * the matching bit. It does this either in the stored rights rows or through an "InsertRights"
 * task, whose callback Done unlocks the grid. m_Editing links the two paths: while it is set,
 * SetData ignores refreshes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Misc.Security
{
    /// <summary>
    /// Grid, local table and m_Ids stay in step: grid row i, m_Table row i and m_Ids[i] describe
    /// the same user, because SetData adds to m_Table and m_Ids together and skips users at the
    /// same points.
    /// </summary>
    public class AssignAssistRights : DbAssignCommon
    {
        /// <summary>
        /// Handle returned by AddPar for the rights parameter; SetData reads the rights view
        /// through it with GetPar.
        /// </summary>
        int m_Par;
        /// <summary>
        /// The raw rights value given to the constructor, used with GetNeededPar in the dirty-state
        /// handler instead of the AddPar handle.
        /// </summary>
        int m_GetPar;
        /// <summary>
        /// Handle of the users parameter; SetData filters its rows by GroupId.
        /// </summary>
        int m_UserPar;
        DoubleHeaderDataGridView m_Grid;
        /// <summary>
        /// Rebuilt by each SetData: columns 0 and 1 hold name and role, 2 to 25 the read/write
        /// booleans, and 26 onward the hidden rights keys, masks and LOGIN_ID. It stays null until
        /// a SetData gets past its early returns, which CurrentCellChanged checks for.
        /// </summary>
        DataTable m_Table;
        /// <summary>
        /// Holds m_Table so the grid can bind to it through DataSource and DataMember.
        /// </summary>
        DataSet m_DataSet;
        /// <summary>
        /// Set while a checkbox change is being written; SetData returns at once while it is true,
        /// so the table the user is editing is not replaced mid-change.
        /// </summary>
        bool m_Editing;
        /// <summary>
        /// User Id of each m_Table row, in the same order; the insert path looks up the user here
        /// by grid row index.
        /// </summary>
        System.Collections.Generic.List<Decimal> m_Ids;
        /// <summary>
        /// Handle of the logins parameter, whose rows link a login to its user through ParentSid
        /// and carry the Role.
        /// </summary>
        int m_Logins;
        
        /// <summary>
        /// LoginId parameter text read by SetData; the row whose LOGIN_ID prints as the same text
        /// is reselected after a rebuild. Null until the first SetData.
        /// </summary>
        string m_LoginId;

        /// <summary>
        /// Registers the three parameters with their expected columns, then hooks both grid events,
        /// which SetData later unhooks and rehooks around each rebuild.
        /// </summary>
        public AssignAssistRights(DbBasicView view, int rights, int users, int logins,
                                  DoubleHeaderDataGridView grid) : base(view)
        {
            m_Par = AddPar(rights, true,
                           new DbAssignColumn("AccessKey_Sid_Type", typeof(string)),
                           new DbAssignColumn("AccessKey_Sid_Id", typeof(decimal)),
                           new DbAssignColumn("AccessKey_Oid_Type", typeof(string)),
                           new DbAssignColumn("AccessKey_Oid_Id", typeof(decimal)),
                           new DbAssignColumn("AccessMask_Allowed", typeof(decimal)),
                           new DbAssignColumn("AccessMask_Denied", typeof(decimal))
                           );

            m_UserPar = AddPar(users, true, new DbAssignColumn("Name", typeof(string)),
                                            new DbAssignColumn("Id", typeof(decimal)));
            
            m_Logins = AddPar(logins, true, new DbAssignColumn("ParentSid_Type", typeof(string)),
                                            new DbAssignColumn("ParentSid_Id", typeof(decimal)),
                                            new DbAssignColumn("Role", typeof(string)));

            m_LoginId = null;

            m_GetPar = rights;
            m_Grid = grid;

            // Each handler is attached once here; SetData removes and re-adds the same pair, so
            // the count stays at one after every rebuild.
            m_Grid.dataGridView2.CurrentCellDirtyStateChanged +=
                new EventHandler(dataGridView2_CurrentCellDirtyStateChanged);
            m_Grid.dataGridView2.CurrentCellChanged +=
                new EventHandler(dataGridView2_CurrentCellChanged);
            m_Editing = false;
            m_Ids = new System.Collections.Generic.List<Decimal>();
        }

        /// <summary>
        /// When the current row moves and the view's parameter is a UserRightsList, tells it which
        /// login is now current within the group. Before the first rebuild m_Table is null and
        /// nothing happens.
        /// </summary>
        void dataGridView2_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_View.m_Parameter != null && 
                m_View.m_Parameter is UserRightsList)
            {
                string grpId = m_View.m_Accessor.FormatParam("Par(GroupId)");
                if (m_Grid.dataGridView2.CurrentRow != null)
                {
                    // The grid row index is used directly as the m_Table row index, relying on the
                    // grid being bound to m_Table in its own row order.
                    Int32 index = m_Grid.dataGridView2.CurrentRow.Index;
                    if (m_Table == null)
                        return;

                    ((UserRightsList)(m_View.m_Parameter)).SelectRow(grpId, (Decimal)m_Table.Rows[index]["LOGIN_ID"]);
                }
            }
        }

        /// <summary>
        /// Sets or clears one bit of a rights row's allowed mask, then writes the denied mask as
        /// its 32-bit complement, so the two masks never overlap and together cover all 32 bits.
        /// Example: allowed 0x05, value true, constant 0x02 gives allowed 0x07 and denied
        /// 0xFFFFFFF8; with value false and constant 0x04, 0x05 becomes 0x01 and denied 0xFFFFFFFE.
        /// </summary>
        public static void SetValue(DataRow row, Boolean value, Int64 constant)
        {
            Int64 data = Convert.ToInt64(row["AccessMask_Allowed"]);
            if (value) data |= constant;
            else data &= ~constant;

            row["AccessMask_Allowed"] = data;
            // The and with 0xffffffff drops the high bits that ~ sets in the 64-bit value, keeping
            // denied within 0 to 0xFFFFFFFF.
            row["AccessMask_Denied"] = ~data & 0xffffffff;
            // Ends the pending edit so the new masks are committed to the row.
            row.EndEdit();
        }

        /// <summary>
        /// The same bit update on loose decimal values, used when stored rights rows are not found;
        /// allowed must fit in an Int32 or Convert.ToInt32 throws. Example: allowed 0, value true,
        /// constant 0x01 gives allowed 1 and denied 0xFFFFFFFE.
        /// </summary>
        public static void SetValue(ref Decimal allowed, ref Decimal denied, Boolean value, Int32 constant)
        {
            Int32 data_al = Convert.ToInt32(allowed);
            if (value) data_al |= constant;
            else data_al &= ~constant;
            allowed = data_al;
            // ~data_al is an int and 0xffffffff a uint, so both are widened to long before the
            // and, giving the 32-bit complement as a non-negative value.
            denied = ~data_al & 0xffffffff;
        }

        /// <summary>
        /// Completion callback of the InsertRights task: unlocks the grid and lets SetData refresh
        /// again.
        /// </summary>
        void Done(DbXmlTask task)
        {
            Accessible = true;
            m_Editing = false;
        }

        /// <summary>
        /// Fires as soon as a checkbox becomes dirty, before the edit is committed, so the new
        /// state is read from EditedFormattedValue. It locks the control first; every exit restores
        /// Accessible except the insert branch, which leaves that to Done.
        /// </summary>
        void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            Accessible = false;
                
            DataRow[] rows_r, rows_w;
            DataGridViewRow row = m_Grid.dataGridView2.CurrentRow;
            if (row == null)
            {
                Accessible = true;
                return;
            }

            // Returns unlocked when the rights data is not available, before m_Editing is touched.
            DataView v = m_View.GetNeededPar(null, m_GetPar);
            if (v == null)
            {
                Accessible = true;
                return;
            }
            
            // From here on SetData ignores refreshes until this change is finished.
            m_Editing = true;
            
            // Finds the stored read row by the four key values kept in the grid row's hidden R_
            // columns; the write row is found the same way from the W_ columns.
            rows_r = v.Table.Select(
                "AccessKey_Sid_Type='" + row.Cells["R_SidType"].Value.ToString() +
                "' AND AccessKey_Sid_Id='" + row.Cells["R_SidId"].Value.ToString() +
                "' AND AccessKey_Oid_Type='" + row.Cells["R_OidType"].Value.ToString() +
                "' AND AccessKey_Oid_Id=" + row.Cells["R_OidId"].Value.ToString());

            rows_w = v.Table.Select(
                "AccessKey_Sid_Type='" + row.Cells["W_SidType"].Value.ToString() +
                "' AND AccessKey_Sid_Id='" + row.Cells["W_SidId"].Value.ToString() +
                "' AND AccessKey_Oid_Type='" + row.Cells["W_OidType"].Value.ToString() +
                "' AND AccessKey_Oid_Id=" + row.Cells["W_OidId"].Value.ToString());

            // A miss in either filter is enough for this branch to run, which happens when the user
            // lacks a stored read or write row. The masks are then taken from the grid row and sent
            // to the "InsertRights" task, which keeps a row already stored, and the grid stays
            // inaccessible until Done runs.
            if (rows_w.Length != 1 || rows_r.Length != 1)
            {
                Int32 col = m_Grid.dataGridView2.CurrentCell.ColumnIndex;
                Boolean value = (Boolean)m_Grid.dataGridView2.CurrentCell.EditedFormattedValue;
                Decimal allow_r, allow_w, deny_r, deny_w;
                // The grid column index is used as an m_Table column index, and a DataColumn's
                // caption defaults to its name, so this is the name given in SetData, such as
                // "PB_WRITE".
                String name = m_Table.Columns[m_Grid.dataGridView2.CurrentCell.ColumnIndex].Caption;

                // Starts from the masks SetData copied into the hidden columns; for a user without
                // a stored pair these are 0 allowed and 0xFFFFFFFF denied.
                allow_r = (Decimal)row.Cells["R_Allowed"].Value;
                allow_w = (Decimal)row.Cells["W_Allowed"].Value;
                deny_r = (Decimal)row.Cells["R_Denied"].Value;
                deny_w = (Decimal)row.Cells["W_Denied"].Value;

                // Each area owns one bit, shared by its read and write columns: a _READ column
                // changes the read pair and a _WRITE column the write pair. Example: checking
                // HOTEL_WRITE with allow_w 0x01 gives allow_w 0x401 and deny_w 0xFFFFFBFE. The
                // name and role columns match no case and leave the masks as they were.
                switch (name)
                {
                    case "USERS_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x01);
                        break;
                    case "USERS_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x01);
                        break;
                    case "PB_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x02);
                        break;
                    case "PB_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x02);
                        break;
                    case "HIST_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x04);
                        break;
                    case "HIST_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x04);
                        break;
                    case "TELEPHONES_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x08);
                        break;
                    case "TELEPHONES_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x08);
                        break;
                    case "STATIONS_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x10);
                        break;
                    case "STATIONS_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x10);
                        break;
                    case "CFG_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x20);
                        break;
                    case "CFG_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x20);
                        break;
                    case "OPERATOR_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x40);
                        break;
                    case "OPERATOR_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x40);
                        break;
                    case "ALARMS_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x80);
                        break;
                    case "ALARMS_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x80);
                        break;
                    case "SMS_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x100);
                        break;
                    case "SMS_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x100);
                        break;
                    case "CFROOM_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x200);
                        break;
                    case "CFROOM_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x200);
                        break;
                    case "HOTEL_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x400);
                        break;
                    case "HOTEL_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x400);
                        break;
                    case "CALLREC_READ":
                        SetValue(ref allow_r, ref deny_r, value, 0x800);
                        break;
                    case "CALLREC_WRITE":
                        SetValue(ref allow_w, ref deny_w, value, 0x800);
                        break;
                }

                // Sends the user Id of this grid row with all four masks, so both the read and the
                // write entry are written even though only one changed; Done runs when the task
                // finishes.
                DbXmlExecutor.Execute("InsertRights", new DbXmlTaskDone(Done),
                            m_Ids[m_Grid.dataGridView2.CurrentCell.RowIndex],
                            allow_r, allow_w, deny_r, deny_w);
            } 
            else
            {
                // Both stored rows were found, so the bit is changed directly in the matching
                // rights row through the DataRow overload of SetValue.
                Int32 col = m_Grid.dataGridView2.CurrentCell.ColumnIndex;
                Boolean value = (Boolean)m_Grid.dataGridView2.CurrentCell.EditedFormattedValue;
                String name = m_Table.Columns[m_Grid.dataGridView2.CurrentCell.ColumnIndex].Caption;

                // Same column-to-bit table as the insert path, applied to rows_r[0] for read
                // columns or rows_w[0] for write columns.
                switch (name)
                {
                    case "USERS_READ":
                        SetValue(rows_r[0], value, 0x01);
                        break;
                    case "USERS_WRITE":
                        SetValue(rows_w[0], value, 0x01);
                        break;
                    case "PB_READ":
                        SetValue(rows_r[0], value, 0x02);
                        break;
                    case "PB_WRITE":
                        SetValue(rows_w[0], value, 0x02);
                        break;
                    case "HIST_READ":
                        SetValue(rows_r[0], value, 0x04);
                        break;
                    case "HIST_WRITE":
                        SetValue(rows_w[0], value, 0x04);
                        break;
                    case "TELEPHONES_READ":
                        SetValue(rows_r[0], value, 0x08);
                        break;
                    case "TELEPHONES_WRITE":
                        SetValue(rows_w[0], value, 0x08);
                        break;
                    case "STATIONS_READ":
                        SetValue(rows_r[0], value, 0x10);
                        break;
                    case "STATIONS_WRITE":
                        SetValue(rows_w[0], value, 0x10);
                        break;
                    case "CFG_READ":
                        SetValue(rows_r[0], value, 0x20);
                        break;
                    case "CFG_WRITE":
                        SetValue(rows_w[0], value, 0x20);
                        break;
                    case "OPERATOR_READ":
                        SetValue(rows_r[0], value, 0x40);
                        break;
                    case "OPERATOR_WRITE":
                        SetValue(rows_w[0], value, 0x40);
                        break;
                    case "ALARMS_READ":
                        SetValue(rows_r[0], value, 0x80);
                        break;
                    case "ALARMS_WRITE":
                        SetValue(rows_w[0], value, 0x80);
                        break;
                    case "SMS_READ":
                        SetValue(rows_r[0], value, 0x100);
                        break;
                    case "SMS_WRITE":
                        SetValue(rows_w[0], value, 0x100);
                        break;
                    case "CFROOM_READ":
                        SetValue(rows_r[0], value, 0x200);
                        break;
                    case "CFROOM_WRITE":
                        SetValue(rows_w[0], value, 0x200);
                        break;
                    case "HOTEL_READ":
                        SetValue(rows_r[0], value, 0x400);
                        break;
                    case "HOTEL_WRITE":
                        SetValue(rows_w[0], value, 0x400);
                        break;
                    case "CALLREC_READ":
                        SetValue(rows_r[0], value, 0x800);
                        break;
                    case "CALLREC_WRITE":
                        SetValue(rows_w[0], value, 0x800);
                        break;
                }

                // No task is pending on this path, so the lock and the edit flag are released at
                // once.
                Accessible = true;
                m_Editing = false;
            }
        }

        /// <summary>
        /// Rebuilds m_Table for the current GroupId and rebinds the grid. It returns without change
        /// while an edit is in progress, when NotRefresh is "true", when the users data is missing,
        /// when GroupId is null or empty, or when the group has no users; in those cases the grid
        /// keeps its previous contents.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            if (m_Editing)
                return;
            
            Int32 i, col, n;
            DataView v, v2, v3;
            DataRow[] rows, rows2, rows3;
            DataRow row;
            String notrefresh;

            notrefresh = m_View.m_Accessor.FormatParam("Par(NotRefresh)");
            if (notrefresh == "true") return;

            // Read before the remaining early returns, so the login to reselect is recorded even
            // when the rebuild is then skipped.
            m_LoginId = m_View.m_Accessor.FormatParam("Par(LoginId)");

            // Index of the row to reselect; stays -1 when no row's LOGIN_ID matches.
            n = -1;
            
            v = GetPar(m_UserPar);

            if (v == null)
                return;

            String grpId = m_View.m_Accessor.FormatParam("Par(GroupId)");
            if (grpId == null || grpId == "")
                return;
     
            // Users of the group ordered by Name, which fixes the row order of m_Table, m_Ids and
            // the grid.
            rows = v.Table.Select("GroupId=" + grpId, "Name");
            
            if (rows.Length < 1)
                return;

            // Removed while the table is replaced and rebound, so binding changes trigger no edits
            // or selection callbacks. No return lies between here and the re-adding, so the
            // handlers are never left detached. A new delegate for the same instance and method
            // removes the earlier one.
            m_Grid.dataGridView2.CurrentCellDirtyStateChanged -=
                new EventHandler(dataGridView2_CurrentCellDirtyStateChanged);
            m_Grid.dataGridView2.CurrentCellChanged -=
                new EventHandler(dataGridView2_CurrentCellChanged);

            // A fresh table and data set on each rebuild, so nothing from the previous group
            // carries over.
            m_Table = new DataTable();
            m_DataSet = new DataSet();

            m_Table.Columns.Add("USERS_NAME", typeof(string));
            m_Table.Columns.Add("USERS_ROLE", typeof(string));

            // Twelve areas, each added as a READ then a WRITE column, which puts read columns at
            // even indexes 2 to 24 and write columns at odd indexes 3 to 25; the header loop below
            // relies on this.
            m_Table.Columns.Add("USERS_READ", typeof(Boolean));
            m_Table.Columns.Add("USERS_WRITE", typeof(Boolean));
            m_Table.Columns.Add("PB_READ", typeof(Boolean));
            m_Table.Columns.Add("PB_WRITE", typeof(Boolean));
            m_Table.Columns.Add("HIST_READ", typeof(Boolean));
            m_Table.Columns.Add("HIST_WRITE", typeof(Boolean));
            m_Table.Columns.Add("TELEPHONES_READ", typeof(Boolean));
            m_Table.Columns.Add("TELEPHONES_WRITE", typeof(Boolean));
            m_Table.Columns.Add("STATIONS_READ", typeof(Boolean));
            m_Table.Columns.Add("STATIONS_WRITE", typeof(Boolean));
            m_Table.Columns.Add("CFG_READ", typeof(Boolean));
            m_Table.Columns.Add("CFG_WRITE", typeof(Boolean));
            m_Table.Columns.Add("OPERATOR_READ", typeof(Boolean));
            m_Table.Columns.Add("OPERATOR_WRITE", typeof(Boolean));
            m_Table.Columns.Add("ALARMS_READ", typeof(Boolean));
            m_Table.Columns.Add("ALARMS_WRITE", typeof(Boolean));
            m_Table.Columns.Add("SMS_READ", typeof(Boolean));
            m_Table.Columns.Add("SMS_WRITE", typeof(Boolean));
            m_Table.Columns.Add("CFROOM_READ", typeof(Boolean));
            m_Table.Columns.Add("CFROOM_WRITE", typeof(Boolean));
            m_Table.Columns.Add("HOTEL_READ", typeof(Boolean));
            m_Table.Columns.Add("HOTEL_WRITE", typeof(Boolean));
            m_Table.Columns.Add("CALLREC_READ", typeof(Boolean));
            m_Table.Columns.Add("CALLREC_WRITE", typeof(Boolean));
                
            // Hidden columns with the keys of the stored read and write rights rows, their masks
            // and the login id, which the event handlers use to find or insert rights.
            m_Table.Columns.Add("R_SidType", typeof(string));
            m_Table.Columns.Add("R_SidId", typeof(decimal));
            m_Table.Columns.Add("R_OidType", typeof(string));
            m_Table.Columns.Add("R_OidId", typeof(decimal));
            m_Table.Columns.Add("W_SidType", typeof(string));
            m_Table.Columns.Add("W_SidId", typeof(decimal));
            m_Table.Columns.Add("W_OidType", typeof(string));
            m_Table.Columns.Add("W_OidId", typeof(decimal));
            m_Table.Columns.Add("R_Allowed", typeof(decimal));
            m_Table.Columns.Add("R_Denied", typeof(decimal));
            m_Table.Columns.Add("W_Allowed", typeof(decimal));
            m_Table.Columns.Add("W_Denied", typeof(decimal));
            m_Table.Columns.Add("LOGIN_ID", typeof(decimal));

            // Cleared together with the new table, so both start empty and grow in step.
            m_Ids.Clear();
            
            foreach (DataRow r in rows)
            {
                // The rights and logins views are fetched for every user; if either is missing,
                // that user is skipped and gets no row.
                v2 = GetPar(m_Par);
                if (v2 == null)
                    continue;

                v3 = GetPar(m_Logins);
                if (v3 == null)
                    continue;

                // Logins whose parent is this user; a user with none, or with more than one, is
                // left out of the grid.
                DataRow []login = v3.Table.Select("ParentSid_Type='USER' " +
                                                  "AND ParentSid_Id=" + r["Id"].ToString());

                if (login.Length != 1)
                    continue;

                Int32 a2,a;
                a = 0;
                a2 = 0;

                // This user's rights entries on ASSWINGRP objects; object id 0 holds the read mask
                // and object id 1 the write mask.
                rows2 = v2.Table.Select("AccessKey_Oid_Type='ASSWINGRP' " +
                                                    "AND AccessKey_Sid_Id=" + r["Id"]);

                // The row and the m_Ids entry are added only after every skip check, keeping the
                // two aligned.
                row = m_Table.Rows.Add();

                m_Ids.Add((Decimal)r["Id"]);
                row["LOGIN_ID"] = login[0]["Id"];
                // Compared as text because the LoginId parameter arrives as a formatted string.
                if (m_LoginId != null && m_LoginId == login[0]["Id"].ToString())
                {
                    n = m_Table.Rows.Count - 1;
                }

                // Two rows with object ids 0 and 1, in either order, supply the read mask a, the
                // write mask a2 and their keys. Two rows with other ids leave the key and mask
                // columns empty and every box unchecked.
                if (rows2.Length == 2)
                {
                    if ((Decimal)rows2[0]["AccessKey_Oid_Id"] == 1 &&
                        (Decimal)rows2[1]["AccessKey_Oid_Id"] == 0)
                    {
                        a = Convert.ToInt32(rows2[1]["AccessMask_Allowed"]);
                        a2 = Convert.ToInt32(rows2[0]["AccessMask_Allowed"]);

                        row["R_SidType"] = rows2[1]["AccessKey_Sid_Type"];
                        row["R_SidId"] = rows2[1]["AccessKey_Sid_Id"];
                        row["R_OidType"] = rows2[1]["AccessKey_Oid_Type"];
                        row["R_OidId"] = 0;
                        row["W_SidType"] = rows2[0]["AccessKey_Sid_Type"];
                        row["W_SidId"] = rows2[0]["AccessKey_Sid_Id"];
                        row["W_OidType"] = rows2[0]["AccessKey_Oid_Type"];
                        row["W_OidId"] = 1;
                        row["R_Allowed"] = rows2[1]["AccessMask_Allowed"];
                        row["R_Denied"] = rows2[1]["AccessMask_Denied"];
                        row["W_Allowed"] = rows2[0]["AccessMask_Allowed"];
                        row["W_Denied"] = rows2[0]["AccessMask_Denied"];
                    }
                    else if ((Decimal)rows2[1]["AccessKey_Oid_Id"] == 1 &&
                             (Decimal)rows2[0]["AccessKey_Oid_Id"] == 0)
                    {
                        a = Convert.ToInt32(rows2[0]["AccessMask_Allowed"]);
                        a2 = Convert.ToInt32(rows2[1]["AccessMask_Allowed"]);

                        row["R_SidType"] = rows2[0]["AccessKey_Sid_Type"];
                        row["R_SidId"] = rows2[0]["AccessKey_Sid_Id"];
                        row["R_OidType"] = rows2[0]["AccessKey_Oid_Type"];
                        row["R_OidId"] = 0;
                        row["W_SidType"] = rows2[1]["AccessKey_Sid_Type"];
                        row["W_SidId"] = rows2[1]["AccessKey_Sid_Id"];
                        row["W_OidType"] = rows2[1]["AccessKey_Oid_Type"];
                        row["W_OidId"] = 1;
                        row["R_Allowed"] = rows2[0]["AccessMask_Allowed"];
                        row["R_Denied"] = rows2[0]["AccessMask_Denied"];
                        row["W_Allowed"] = rows2[1]["AccessMask_Allowed"];
                        row["W_Denied"] = rows2[1]["AccessMask_Denied"];
                    }
                }
                else
                {
                    // When the user lacks exactly two such rows, the keys are built from the user
                    // Id and the masks default to nothing allowed and all 32 bits denied; when the
                    // matching stored row is missing, the handler's lookup misses and the toggle
                    // takes the insert path.
                    row["R_SidType"] = "USER";
                    row["R_SidId"] = r["Id"];
                    row["R_OidType"] = "ASSWINGRP";
                    row["R_OidId"] = 0;
                    row["W_SidType"] = "USER";
                    row["W_SidId"] = r["Id"];
                    row["W_OidType"] = "ASSWINGRP";
                    row["W_OidId"] = 1;
                    row["R_Allowed"] = 0;
                    row["R_Denied"] = 0xFFFFFFFF;
                    row["W_Allowed"] = 0;
                    row["W_Denied"] = 0xFFFFFFFF;
                }

                row["USERS_NAME"] = r["Name"].ToString();

                // Role is shown as translated text; an unknown role or a non-string value such as
                // DBNull shows as empty.
                if (login[0]["Role"] is string)
                {
                    switch ((string)login[0]["Role"])
                    {
                        case "VICE_ADMIN":
                            row["USERS_ROLE"] = National.GetText("USERS_VICE_ADMIN");
                            break;
                        case "MANAGER":
                            row["USERS_ROLE"] = National.GetText("USERS_MANAGER");
                            break;
                        case "SUPER":
                            row["USERS_ROLE"] = National.GetText("USERS_SUPER");
                            break;
                        case "VICE_SUPER":
                            row["USERS_ROLE"] = National.GetText("USERS_VICE_SUPER");
                            break;
                        case "VICE_MANAGER":
                            row["USERS_ROLE"] = National.GetText("USERS_VICE_MANAGER");
                            break;
                        case "USER":
                            row["USERS_ROLE"] = National.GetText("USERS_USER");
                            break;
                        case "ADMIN":
                            row["USERS_ROLE"] = National.GetText("USERS_ADMIN");
                            break;
                        default:
                            row["USERS_ROLE"] = "";
                            break;
                    }
                }
                else row["USERS_ROLE"] = "";

                // Each checkbox shows one bit, with read boxes taken from a and write boxes from
                // a2. Example: a = 0x05 checks USERS_READ and HIST_READ and leaves PB_READ clear.
                row["USERS_READ"] = (a & 0x01) > 0;
                row["USERS_WRITE"] = (a2 & 0x01) > 0;
                row["PB_READ"] = (a & 0x02) > 0;
                row["PB_WRITE"] = (a2 & 0x02) > 0;
                row["HIST_READ"] = (a & 0x04) > 0;
                row["HIST_WRITE"] = (a2 & 0x04) > 0;
                row["TELEPHONES_READ"] = (a & 0x08) > 0;
                row["TELEPHONES_WRITE"] = (a2 & 0x08) > 0;
                row["STATIONS_READ"] = (a & 0x10) > 0;
                row["STATIONS_WRITE"] = (a2 & 0x10) > 0;
                row["CFG_READ"] = (a & 0x20) > 0;
                row["CFG_WRITE"] = (a2 & 0x20) > 0;
                row["OPERATOR_READ"] = (a & 0x40) > 0;
                row["OPERATOR_WRITE"] = (a2 & 0x40) > 0;
                row["ALARMS_READ"] = (a & 0x80) > 0;
                row["ALARMS_WRITE"] = (a2 & 0x80) > 0;
                row["SMS_READ"] = (a & 0x100) > 0;
                row["SMS_WRITE"] = (a2 & 0x100) > 0;
                row["CFROOM_READ"] = (a & 0x200) > 0;
                row["CFROOM_WRITE"] = (a2 & 0x200) > 0;
                row["HOTEL_READ"] = (a & 0x400) > 0;
                row["HOTEL_WRITE"] = (a2 & 0x400) > 0;
                row["CALLREC_READ"] = (a & 0x800) > 0;
                row["CALLREC_WRITE"] = (a2 & 0x800) > 0;
            }

            // The data set was created in this call, so the table is always added here.
            if (m_DataSet.Tables.Count == 0)
                m_DataSet.Tables.Add(m_Table);

            // Binding by table name shows m_Table; ColumnsChanged is called once the columns exist
            // and again after their headers and visibility are set below.
            m_Grid.dataGridView2.DataSource = m_DataSet;
            m_Grid.dataGridView2.DataMember = m_DataSet.Tables[0].TableName;
            m_Grid.ColumnsChanged();

            // The name and role columns get blank headers and are read-only, leaving only the
            // checkboxes editable.
            m_Grid.dataGridView2.Columns[0].HeaderText = "";
            m_Grid.dataGridView2.Columns["USERS_ROLE"].ReadOnly = true;
            m_Grid.dataGridView2.Columns[1].HeaderText = "";
            m_Grid.dataGridView2.Columns["USERS_NAME"].ReadOnly = true;
            
            // Even indexes are read columns and odd indexes write columns, matching the order
            // m_Table adds them in; Tag keeps the untranslated key next to the translated header.
            for (col = 2; col < 26; col++)
            {
                if (col % 2 == 1)
                {
                    m_Grid.dataGridView2.Columns[col].HeaderText =
                        CommonUtils.National.GetText("RIGHTS_WRITE");
                    m_Grid.dataGridView2.Columns[col].Tag = "RIGHTS_WRITE";
                }
                else
                {
                    m_Grid.dataGridView2.Columns[col].HeaderText =
                        CommonUtils.National.GetText("RIGHTS_READ");
                    m_Grid.dataGridView2.Columns[col].Tag = "RIGHTS_READ";
                }                  
            }

            // Columns from index 26 on are the hidden keys, masks and LOGIN_ID.
            for (col = 26; col < m_Grid.dataGridView2.Columns.Count; col++)
            {
                m_Grid.dataGridView2.Columns[col].Visible = false;
            }

            // Clears the default selection so that only the reselected login, if any, ends up
            // selected.
            foreach (DataGridViewRow drv in m_Grid.dataGridView2.Rows)
            {
                drv.Selected = false;
            }

            // Publishes the reselected login as LoginIdLogin between ProvidedUpdateBegin and
            // ProvidedUpdateEnd, then selects its row and scrolls to it; the bound check keeps n
            // within the grid's rows.
            if (n != -1 && n < m_Grid.dataGridView2.Rows.Count)
            {
                m_View.ProvidedUpdateBegin();
                m_View.SetProvidedPar("LoginIdLogin", (Decimal)m_Table.Rows[n]["LOGIN_ID"]);
                m_View.ProvidedUpdateEnd();
                m_Grid.dataGridView2.Rows[n].Selected = true;
                m_Grid.dataGridView2.FirstDisplayedScrollingRowIndex = n;
            }

            // The handlers are reattached only after selection and scrolling, so those changes do
            // not reach CurrentCellChanged.
            m_Grid.dataGridView2.CurrentCellDirtyStateChanged +=
                new EventHandler(dataGridView2_CurrentCellDirtyStateChanged);
            m_Grid.dataGridView2.CurrentCellChanged +=
                new EventHandler(dataGridView2_CurrentCellChanged);
            m_Grid.ColumnsChanged();
        }

        /// <summary>
        /// Switches editing of the whole grid on or off through its ReadOnly flag.
        /// </summary>
        public override void SetEnabled(Boolean value)
        {
            m_Grid.dataGridView2.ReadOnly = !value;
        }
    }
}
