/*
 * Binds Windows Forms controls to columns of data views that a DbBasicView supplies by parameter
 * number, and keeps controls and rows in step both ways. DbAssignItem holds the enable state:
 * controls are enabled only when the item is both Enabled and Accessible. DbAssignCommon registers
 * the needed parameters and typed columns. Its Fill resolves the views, checks column types,
 * subscribes to table events and calls SetData. After that, table events either call SetData again
 * with a reused SetDataEvent or rebind through DisposeEvents followed by Fill. DbAssignSingle maps
 * one column of the first row to one control, and its m_Change flag stops control writes and table
 * refills from feeding each other.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
namespace Wrapper
{
    public abstract class DbAssignItem
    {
        internal bool m_NeedRefill;
        protected DbBasicView m_View;
        public int m_Id;
        /// <summary>
        /// Shared by all instances; each constructor takes the next value as m_Id, starting at 0,
        /// so ids differ within a run.
        /// </summary>
        static int m_ActId;
        /// <summary>
        /// Requested by the owner of the item; RefreshEnabled combines it with m_Accessible.
        /// </summary>
        private bool m_Enabled;
        /// <summary>
        /// Set by the item itself when its data can't be shown, e.g. when Fill finds a missing view
        /// or column.
        /// </summary>
        private bool m_Accessible;

        public abstract void Fill();
        

        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                // Applies the combined state at once; assigning the same value again still calls
                // SetEnabled.
                RefreshEnabled();
            }
        }

        protected bool Accessible
        {
            get
            {
                return m_Accessible;
            }
            set
            {
                m_Accessible = value;
                RefreshEnabled();
            }
        }

        public DbAssignItem(DbBasicView view)
        {
            m_Accessible = true;
            m_Enabled = true;
            m_View = view;
            m_Id = m_ActId++;
        }


        /// <summary>
        /// Empty in the base; DbAssignCommon overrides it to set Enabled on every registered
        /// control.
        /// </summary>
        public virtual void SetEnabled(bool value)
        {

        }

        public virtual void DisposeEvents()
        {

        }

        public virtual void SetEvents()
        {

        }


        public void RefreshEnabled()
        {
            // Both flags must be true: Enabled true with Accessible false still disables the
            // controls.
            SetEnabled(m_Enabled && m_Accessible);
        }

        public DbBasicView GetView()
        {
            return m_View;
        }
        /// <summary>
        /// par is the parameter number the view understands, not an index into DbAssignCommon's
        /// list; the view also receives this item.
        /// </summary>
        public DataView GetNeededPar(int par)
        {
            return m_View.GetNeededPar(this, par);
        }

        public int GetIndex(DataView view, string column)
        {
            // Returns -1 when the column is absent.
            return view.Table.Columns.IndexOf(column);
        }

    }


    /// <summary>
    /// Manages the parameters an item depends on and reacts to changes in their tables; subclasses
    /// implement SetData and may override ClearData.
    /// </summary>
    public abstract class DbAssignCommon : DbAssignItem
    {
        /// <summary>
        /// One entry per distinct parameter number: the columns it must contain, keyed
        /// case-insensitively, and the view resolved by the last Fill.
        /// </summary>
        private class AssignParams
        {
            public int m_Par;
            /// <summary>
            /// Taken from the first AddPar call for this parameter number; later calls with another
            /// value don't change it.
            /// </summary>
            public bool m_AcceptEmpty;
            public Dictionary<string, Type> m_Columns;
            public DataView m_DataView;
            public AssignParams(int par)
            {
                m_Par = par;
                m_Columns = new Dictionary<string, Type>(StringComparer.CurrentCultureIgnoreCase);
            }
        }

        List<AssignParams> m_AssignPars;
        /// <summary>
        /// Rows whose watched columns changed and whose RowChanged event is still awaited;
        /// Table_ColumnChanged adds them and Table_RowChanged removes them.
        /// </summary>
        List<DataRow> m_ChangedRows;
        /// <summary>
        /// Controls that SetEnabled switches on and off together.
        /// </summary>
        List<Control> m_Controls;

        /// <summary>
        /// One event object reused for every SetData call, so its contents change with each call.
        /// </summary>
        SetDataEvent m_SetDataEvent;


        /// <summary>
        /// False when the last Fill found a missing or mistyped column; row events are then
        /// ignored.
        /// </summary>
        bool m_ColumnsOk;

        /// <summary>
        /// Set by DisposeEvents and cleared by Fill; while it is set the table handlers return at
        /// once.
        /// </summary>
        bool m_Disposed;




        /// <summary>
        /// When false, ContainsRow treats every row of a watched table as shown, skipping the scan
        /// of filtered views.
        /// </summary>
        bool m_CheckRows;

        public bool CheckRows
        {
            get
            {
                return m_CheckRows;
            }
            set
            {
                m_CheckRows = value;
            }
        }

        public DbAssignCommon(DbBasicView view)
            : base(view)
        {
            m_CheckRows = true;
            m_AssignPars = new List<AssignParams>();
            m_SetDataEvent = new SetDataEvent();
            m_ChangedRows = new List<DataRow>();
            m_Controls = new List<Control>();
        }

        public void AddControl(Control control)
        {
            // Null controls are ignored, so an optional caption can be passed straight through.
            if (control == null)
                return;
            m_Controls.Add(control);
        }
        public virtual void ClearData()
        {

        }


        /// <summary>
        /// Returns the position of the parameter in m_AssignPars, which is the index GetPar(int)
        /// expects, not the parameter number. Example: AddPar(5, ...), then AddPar(2, ...), then
        /// AddPar(5, ...) return 0, 1 and 0.
        /// </summary>
        private int AddParInt(int par, bool accept_empty, params DbAssignColumn[] columns)
        {

            AssignParams p = null;

            foreach (var pp in m_AssignPars)
            {
                if (pp.m_Par == par)
                {
                    p = pp;
                    break;
                }
            }

            if (p == null)
            {
                p = new AssignParams(par);
                p.m_AcceptEmpty = accept_empty;
                m_AssignPars.Add(p);
            }

            Type t;

            foreach (var c in columns)
            {
                // Adding a column again with the same type does nothing; the lookup ignores case,
                // so 'Name' and 'NAME' count as one column.
                if (p.m_Columns.TryGetValue(c.m_Column, out t))
                {
                    if (t != c.m_Type)
                        throw new SystemException(string.Format("Column already added with different type '{0}'", c.m_Column));
                }
                else
                    p.m_Columns.Add(c.m_Column, c.m_Type);
            }


            return m_AssignPars.IndexOf(p);
        }



        public int AddPar(int par, bool accept_empty, string column, Type type)
        {
            return AddParInt(par, accept_empty, new DbAssignColumn(column, type));
        }

        public int AddPar(int par, bool accept_empty, params DbAssignColumn[] columns)
        {
            return AddParInt(par, accept_empty, columns);
        }

        /// <summary>
        /// Takes an index returned by AddPar and asks the view again instead of using the view
        /// cached by Fill.
        /// </summary>
        public DataView GetPar(int par)
        {
            if (par < 0 || par >= m_AssignPars.Count)
                throw new SystemException("Parameter out of range");

            AssignParams p = m_AssignPars[par];

            return m_View.GetNeededPar(this, p.m_Par);
        }

        /// <summary>
        /// Matches by table, not by view, so a row of a watched table yields the index even when
        /// the filtered view hides it; returns -1 before Fill has resolved any view.
        /// </summary>
        public int GetParFromRow(DataRow row)
        {
            if (row == null)
                return -1;
            for (int i = 0; i < m_AssignPars.Count; i++)
            {
                if (m_AssignPars[i].m_DataView != null && m_AssignPars[i].m_DataView.Table == row.Table)
                {
                    return i;
                }
            }
            return -1;
        }

        public int GetParFromEvent(SetDataEvent e)
        {
            if (e == null || e.m_Row == null)
                return -1;
            return GetParFromRow(e.m_Row);
        }





        public override void SetEnabled(bool value)
        {

            foreach (var c in m_Controls)
            {
                c.Enabled = value;
            }

        }


        /// <summary>
        /// Sealed so every subclass keeps the same order: clear the controls, resolve and check
        /// each parameter, subscribe, then set Accessible and load. The first missing or mistyped
        /// column stops the loop, and parameters handled before it stay subscribed. A null view, or
        /// an empty view for a parameter that doesn't accept empty, makes the item inaccessible,
        /// but the loop goes on.
        /// </summary>
        public sealed override void Fill()
        {
            bool ok = true;

            ClearData();

            m_ColumnsOk = true;
            // Cleared before subscribing so that events from the new subscriptions are handled.
            m_Disposed = false;




            DataColumn col;
            int ix;


            foreach (var p in m_AssignPars)
            {
                p.m_DataView = m_View.GetNeededPar(this, p.m_Par);
                if (p.m_DataView != null)
                {
                    foreach (var c in p.m_Columns)
                    {
                        ix = p.m_DataView.Table.Columns.IndexOf(c.Key);
                        if (ix < 0)
                        {
                            m_ColumnsOk = false;
                            ok = false;
                            break;
                        }
                        col = p.m_DataView.Table.Columns[ix];
                        // A column passes when its type equals the requested type or derives from
                        // it, so typeof(object) accepts any column type, while decimal needs
                        // exactly decimal.
                        if (col.DataType != c.Value && !col.DataType.IsSubclassOf(c.Value))
                        {
                            m_ColumnsOk = false;
                            ok = false;
                            break;
                        }

                    }
                    if (!m_ColumnsOk)
                        break;
                    p.m_DataView.Table.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
                    p.m_DataView.Table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
                    // Deletions go to the same handler as row changes, which treats them in its
                    // Delete case.
                    p.m_DataView.Table.RowDeleted += new DataRowChangeEventHandler(Table_RowChanged);
                    p.m_DataView.Table.TableCleared += new DataTableClearEventHandler(Table_TableCleared);
                    if (!p.m_AcceptEmpty && p.m_DataView.Count == 0)
                        ok = false;
                }
                else
                    ok = false;
            }


            // Setting Accessible calls RefreshEnabled, so the controls are enabled or disabled
            // before SetData runs.
            Accessible = ok;
            if (ok)
            {
                // A null event asks for a full load rather than a reaction to one row.
                SetData(null);
            }
        }

        /// <summary>
        /// Removes the handlers from the tables of the views resolved by the last Fill. It must run
        /// before Fill is called again, because Fill subscribes anew and a second subscription
        /// would run each handler twice.
        /// </summary>
        public override void DisposeEvents()
        {

            m_Disposed = true;

            foreach (var p in m_AssignPars)
            {
                if (p.m_DataView != null)
                {
                    p.m_DataView.Table.ColumnChanged -= new DataColumnChangeEventHandler(Table_ColumnChanged);
                    p.m_DataView.Table.RowChanged -= new DataRowChangeEventHandler(Table_RowChanged);
                    p.m_DataView.Table.RowDeleted -= new DataRowChangeEventHandler(Table_RowChanged);
                    p.m_DataView.Table.TableCleared -= new DataTableClearEventHandler(Table_TableCleared);
                }

            }

            m_ChangedRows.Clear();

        }



        /// <summary>
        /// Finds the parameter whose resolved view belongs to the table; returns null for tables
        /// this item doesn't watch, or before Fill.
        /// </summary>
        private AssignParams GetPar(DataTable table)
        {

            foreach (var p in m_AssignPars)
            {
                if (p.m_DataView != null && p.m_DataView.Table == table)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Treats a view that shows as many rows as its table holds as unfiltered and returns true
        /// without scanning; otherwise it scans the view's rows. Example: a 10-row table with a
        /// 3-row view is scanned, while a 10-row view is not.
        /// </summary>
        private bool ContainsRow(AssignParams par, DataRow row)
        {
            if (!m_CheckRows)
                return true;
            if (par.m_DataView.Count != par.m_DataView.Table.Rows.Count)
                foreach (DataRowView r in par.m_DataView)
                {
                    if (r.Row == row)
                        return true;
                }
            else
                return true;
            return false;
        }

        /// <summary>
        /// Handles RowChanged and RowDeleted for every watched table and turns them into SetData
        /// calls, a loss of access or a full rebind.
        /// </summary>
        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (m_Disposed)
                return;
            if (e.Row == null)
                return;
            if (!m_ColumnsOk)
                return;
            // Detached rows are ignored unless the action is Delete or Rollback, which can leave a
            // row detached.
            if (e.Row.RowState == DataRowState.Detached && e.Action != DataRowAction.Delete && e.Action != DataRowAction.Rollback)
                return;

            switch (e.Action)
            {
                case DataRowAction.ChangeOriginal:
                case DataRowAction.ChangeCurrentAndOriginal:
                case DataRowAction.Change:
                    {
                        if (!Accessible)
                            return;
                        // Only rows flagged by Table_ColumnChanged cause a refresh, so changes to
                        // unwatched columns are ignored; the flag is removed first so the next
                        // edit of the row starts afresh.
                        if (m_ChangedRows.Contains(e.Row))
                        {
                            m_ChangedRows.Remove(e.Row);
                            AssignParams p = GetPar((DataTable)sender);

                            if (!ContainsRow(p, e.Row))
                                return;

                            m_SetDataEvent.m_Row = e.Row;
                            m_SetDataEvent.m_Type = SetDataEventType.Changed;
                            SetData(m_SetDataEvent);
                        }

                        break;
                    }
                // If the view is missing, or is now empty for a parameter that must not be empty,
                // the item becomes inaccessible. An item that was already inaccessible is rebuilt
                // from scratch instead of refreshed.
                case DataRowAction.Rollback:
                    {
                        m_ChangedRows.Remove(e.Row);
                        AssignParams p = GetPar((DataTable)sender);
                        if (p == null)
                            return;
                        if (p.m_DataView == null || (p.m_DataView.Count == 0 && !p.m_AcceptEmpty))
                        {
                            Accessible = false;
                            break;
                        }
                        if (Accessible)
                        {
                            m_SetDataEvent.m_Row = e.Row;
                            m_SetDataEvent.m_Type = SetDataEventType.Rollback;
                            SetData(m_SetDataEvent);
                        }
                        else
                        {
                            DisposeEvents();
                            Fill();
                        }
                        break;
                    }
                // New rows count only if the watched view shows them. Example: a parameter with
                // AcceptEmpty false and 0 rows makes Fill set Accessible false; adding one row
                // leads here to DisposeEvents and Fill, which then finds 1 row.
                case DataRowAction.Add:
                    {
                        m_ChangedRows.Remove(e.Row);
                        if (!(sender is DataTable))
                            return;
                        AssignParams p = GetPar((DataTable)sender);
                        if (p == null)
                            return;
                        if (!ContainsRow(p, e.Row))
                            return;
                        if (Accessible)
                        {
                            m_SetDataEvent.m_Row = e.Row;
                            m_SetDataEvent.m_Type = SetDataEventType.Inserted;
                            SetData(m_SetDataEvent);
                        }
                        else
                        {
                            DisposeEvents();
                            Fill();
                        }
                        break;
                    }
                case DataRowAction.Delete:
                    {
                        m_ChangedRows.Remove(e.Row);
                        {
                            // Unlike Add and Rollback, an inaccessible item doesn't rebind on
                            // deletions.
                            if (!Accessible)
                                return;
                            // Looks up the parameter by e.Row.Table, where the other cases use
                            // sender.
                            AssignParams p = GetPar(e.Row.Table);
                            if (p == null)
                                return;
                            if (p.m_DataView == null || (p.m_DataView.Count == 0 && !p.m_AcceptEmpty))
                            {
                                Accessible = false;
                                break;
                            }
                            m_SetDataEvent.m_Row = e.Row;
                            m_SetDataEvent.m_Type = SetDataEventType.Deleted;
                            SetData(m_SetDataEvent);
                        }

                        break;
                    }
            }

        }

        /// <summary>
        /// Records a row when a watched column of a watched table changes, so the following
        /// RowChanged refreshes the item once per edited row, however many columns changed.
        /// </summary>
        void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (m_Disposed)
                return;
            if (e.Row == null)
                return;
            if (!Accessible)
                return;
            // Rows not yet added to their table are ignored here; their values arrive through the
            // Add case.
            if (e.Row.RowState == DataRowState.Detached)
                return;
            if (m_ChangedRows.Contains(e.Row))
                return;

            if (!(sender is DataTable))
                return;

            AssignParams p = GetPar((DataTable)sender);
            if (p == null)
                return;
            // The comparison ignores case, because m_Columns was built with a case-insensitive
            // comparer.
            if (!p.m_Columns.ContainsKey(e.Column.ColumnName))
                return;

            m_ChangedRows.Add(e.Row);

        }


        void Table_TableCleared(object sender, DataTableClearEventArgs e)
        {
            // While DbMain.m_OnlineClearing is set, cleared tables don't cause a rebind.
            if (DbMain.m_OnlineClearing)
                return;
            if (m_Disposed)
                return;
            // Rebinds from scratch; the handlers are removed first so that Fill doesn't subscribe
            // them twice.
            DisposeEvents();
            Fill();
        }

        public abstract void SetData(SetDataEvent e);

    }


    /// <summary>
    /// Binds one column of the first row of the first registered parameter to one control.
    /// Subclasses show Value in FillControl, reset the control in ClearControl, and write user
    /// input back by assigning Value.
    /// </summary>
    public abstract class DbAssignSingle : DbAssignCommon
    {
        protected int m_Par;
        protected string m_Column;
        /// <summary>
        /// Reentrancy guard shared by Value, SetData and ClearData: while it is true, control
        /// events that assign Value and table events that call SetData return at once.
        /// </summary>
        protected bool m_Change;

        private object m_Value;

        public object Value
        {
            get
            {
                return m_Value;
            }
            // Stores the value and writes it to the row through SetValue; m_Change stays true
            // meanwhile, so table events raised by that write can't refill the control.
            set
            {
                if (m_Change)
                    return;
                m_Value = value;
                m_Change = true;
                SetValue(m_Value);
                m_Change = false;
            }
        }

        public DbAssignSingle(DbBasicView view, Control caption, int par, string column, Type type)
            : base(view)
        {
            AddControl(caption);
            // This is the first parameter registered, so it gets index 0, which SetValue and
            // SetData use; accept_empty false makes an empty view leave the item inaccessible.
            AddPar(par, false, column, type);
            m_Par = par;
            m_Column = column;
        }

        /// <summary>
        /// Writes only to the first row of the view; an absent or empty view sets Accessible false
        /// and the value is not stored.
        /// </summary>
        public void SetValue(object value)
        {
            DataView v = GetPar(0);
            if (v == null || v.Count == 0)
            {
                Accessible = false;
                return;
            }
            v[0][m_Column] = value;
            // Ends the edit of the row view so the new value is committed to the row.
            v[0].EndEdit();
        }


        protected abstract void FillControl();

        /// <summary>
        /// Reads the column from the first row into m_Value and lets the subclass show it; e is not
        /// used, so every event, like a full load, reads the row afresh.
        /// </summary>
        public sealed override void SetData(SetDataEvent e)
        {
            if (m_Change)
                return;
            m_Change = true;
            DataView v = GetPar(0);
            if (v == null || v.Count == 0)
            {
                Accessible = false;
                return;
            }

            m_Value = v[0][m_Column];

            FillControl();
            m_Change = false;
        }


        protected abstract void ClearControl();


        /// <summary>
        /// Clears the control with m_Change set, so the control's own change event doesn't write
        /// the cleared value back into the row.
        /// </summary>
        public sealed override void ClearData()
        {
            m_Change = true;
            ClearControl();
            m_Change = false;
        }


    }
    /// <summary>
    /// Binds a CommonUtils.BitEdit to a column whose type must be exactly decimal; the decimal is
    /// cast to long for the control, dropping any fraction, e.g. 5.7 becomes 5.
    /// </summary>
    public class DbAssignBitEdit : DbAssignSingle
    {
        CommonUtils.BitEdit m_BitEdit;

        public DbAssignBitEdit(DbBasicView view, CommonUtils.BitEdit bit_edit, Control caption, int par, string column)
            : base(view, caption, par, column, typeof(decimal))
        {
            m_BitEdit = bit_edit;
            AddControl(bit_edit);
            m_BitEdit.ValueChanged += new EventHandler(m_BitEdit_ValueChanged);
        }

        /// <summary>
        /// User edits assign Value, which writes the row; when FillControl or ClearControl changes
        /// the control, m_Change is set, so the setter returns without writing.
        /// </summary>
        void m_BitEdit_ValueChanged(object sender, EventArgs e)
        {
            Value = (decimal)m_BitEdit.Value;
        }

        protected override void ClearControl()
        {
            m_BitEdit.Value = 0;
        }

        protected override void FillControl()
        {
            // Values that are not decimal, such as DBNull, leave the control unchanged.
            if (Value is decimal)
                m_BitEdit.Value = (long)((decimal)Value);
        }

    }
    /// <summary>
    /// Binds a CheckBox to a column of any type, since typeof(object) passes Fill's type check;
    /// only bool values are shown.
    /// </summary>
    public class DbAssignCheckBox : DbAssignSingle
    {
        CheckBox m_CheckBox;

        /// <summary>
        /// Raised with the new value only for changes that don't come from filling or clearing the
        /// box.
        /// </summary>
        public event WrapperObjectDel UserCheckedChanged;

        public DbAssignCheckBox(DbBasicView view, CheckBox check_box, Control caption, int par, string column)
            : base(view, caption, par, column, typeof(object))
        {
            m_CheckBox = check_box;
            AddControl(check_box);
            m_CheckBox.CheckedChanged += new EventHandler(m_CheckBox_CheckedChanged);

        }

        void m_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
            Value = m_CheckBox.Checked;
            // After a user click m_Change is false again here, because the Value setter resets it.
            // When SetData or ClearData changed Checked it is still true, so those changes don't
            // raise the event.
            if (UserCheckedChanged != null && !m_Change)
                UserCheckedChanged(Value);
        }

        protected override void ClearControl()
        {
            m_CheckBox.Checked = false;
        }

        protected override void FillControl()
        {
            // Values other than bool, such as DBNull, leave the box as it was.
            if (Value is bool)
                m_CheckBox.Checked = (bool)Value;
        }

    }

}
