using System;
using System.Collections.Generic;
using System.Data;

namespace Wrapper
{
    /// <summary>
    /// Data a view needs: the tables and columns registered with AddTab are read (CacheData),
    /// then SetDataView builds the DataView the view's assign items show. Changes of the read
    /// tables are passed to TablesChanged.
    /// </summary>
    public abstract class DbNeededPar : DbAccessor
    {
        public enum ChangedEventType
        {
            Add,
            Delete,
            Change,
            RollBack,
        }

        public class ChangedEvent
        {
            public ChangedEventType Type;
            public DataRow Row;

            public ChangedEvent(ChangedEventType type, DataRow row)
            {
                Type = type;
                Row = row;
            }
        }

        private class NeededTab
        {
            public string m_Name;
            public List<string> m_Columns = new List<string>();
        }

        protected DataView m_DataView;
        private DbNeededParState m_State;
        private bool m_InLoad;
        private List<NeededTab> m_Tabs;
        private List<DataTable> m_EventTables;

        public DbNeededPar(DbBasicView view)
            : base(view)
        {
            m_Tabs = new List<NeededTab>();
            m_EventTables = new List<DataTable>();
            m_State = DbNeededParState.None;
        }

        public DataView DataView
        {
            get { return m_DataView; }
        }

        internal DbNeededParState State
        {
            get { return m_State; }
        }

        /// <summary>
        /// Registers columns of a table to be read; a table named again gets the new columns
        /// added.
        /// </summary>
        protected void AddTab(string table, params string[] columns)
        {
            NeededTab tab = m_Tabs.Find(t => t.m_Name == table);
            if (tab == null)
            {
                tab = new NeededTab();
                tab.m_Name = table;
                m_Tabs.Add(tab);
            }
            foreach (string c in columns)
            {
                if (!tab.m_Columns.Contains(c))
                    tab.m_Columns.Add(c);
            }
        }

        /// <summary>
        /// The parameter cannot give data (a table is missing); the view gets null for it.
        /// </summary>
        protected void Inaccessible()
        {
            m_State = DbNeededParState.Inaccessible;
            m_DataView = null;
        }

        /// <summary>
        /// Starts reading the data. Returns the view when everything was at hand; null while the
        /// reads are pending (State Loading; the view is told by NeededParLoaded) or when the
        /// parameter is inaccessible.
        /// </summary>
        public DataView LoadData()
        {
            if (m_State == DbNeededParState.Inaccessible)
                return null;

            m_State = DbNeededParState.Loading;
            m_InLoad = true;
            try
            {
                CacheData();
            }
            finally
            {
                m_InLoad = false;
            }
            if (m_State == DbNeededParState.Loaded)
                return m_DataView;
            return null;
        }

        /// <summary>
        /// Reads the columns of every table given to AddTab; CacheDataDone follows.
        /// </summary>
        protected virtual void CacheData()
        {
            Begin(CacheDataDone);
            foreach (NeededTab tab in m_Tabs)
                ReadColumns(tab.m_Name, string.Join(",", tab.m_Columns.ToArray()));
            End();
        }

        /// <summary>
        /// Called when the reads of CacheData are done: builds the view and, for reads that ended
        /// later, tells the view.
        /// </summary>
        protected void CacheDataDone()
        {
            if (m_State == DbNeededParState.Inaccessible || m_State == DbNeededParState.Loaded)
                return;

            DisposeEvents();
            SetDataView();
            SetEvents();
            m_State = DbNeededParState.Loaded;
            if (!m_InLoad && m_View != null)
                m_View.NeededParLoaded();
        }

        protected abstract void SetDataView();

        /// <summary>
        /// A row of a read table was added, changed or deleted.
        /// </summary>
        public virtual void TablesChanged(ChangedEvent ch_event)
        {
        }

        public virtual void SetEvents()
        {
            DisposeEvents();
            foreach (NeededTab tab in m_Tabs)
            {
                DataTable table = GetTable(tab.m_Name);
                if (table == null || m_EventTables.Contains(table))
                    continue;
                table.RowChanged += Table_RowChanged;
                table.RowDeleted += Table_RowChanged;
                m_EventTables.Add(table);
            }
        }

        public virtual void DisposeEvents()
        {
            foreach (DataTable table in m_EventTables)
            {
                table.RowChanged -= Table_RowChanged;
                table.RowDeleted -= Table_RowChanged;
            }
            m_EventTables.Clear();
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (m_State != DbNeededParState.Loaded || e.Row == null)
                return;

            switch (e.Action)
            {
                case DataRowAction.Add:
                    TablesChanged(new ChangedEvent(ChangedEventType.Add, e.Row));
                    break;
                case DataRowAction.Delete:
                    TablesChanged(new ChangedEvent(ChangedEventType.Delete, e.Row));
                    break;
                case DataRowAction.Change:
                case DataRowAction.ChangeCurrentAndOriginal:
                case DataRowAction.ChangeOriginal:
                    TablesChanged(new ChangedEvent(ChangedEventType.Change, e.Row));
                    break;
                case DataRowAction.Rollback:
                    TablesChanged(new ChangedEvent(ChangedEventType.RollBack, e.Row));
                    break;
            }
        }
    }

    /// <summary>
    /// Needed parameter of one table: rows of the key pk and the listed columns are read, and
    /// the view shows the current rows passing filter in order. Par(...) and Slf(...) in pk and
    /// filter are replaced with provided parameters; an unresolved one gives no view.
    /// </summary>
    public class DbNeededParConst : DbNeededPar
    {
        protected string m_TableName;
        protected string m_Pk;
        protected string m_Columns;
        protected string m_Filter;
        protected string m_Order;

        public DbNeededParConst(DbBasicView view, string table_name, string pk, string columns, string filter, string order)
            : base(view)
        {
            m_TableName = table_name;
            m_Pk = pk;
            m_Columns = columns;
            m_Filter = filter;
            m_Order = order;
            AddTab(table_name);
        }

        protected override void CacheData()
        {
            Begin(CacheDataDone);
            ReadRows(m_TableName, m_Pk == null ? "" : m_Pk);
            if (!string.IsNullOrEmpty(m_Columns))
                ReadColumns(m_TableName, m_Columns);
            End();
        }

        protected override void SetDataView()
        {
            DbDataTable table = GetTable(m_TableName);
            string filter = null;
            DataView old = m_DataView;

            m_DataView = null;
            if (table == null)
                return;
            if (!string.IsNullOrEmpty(m_Filter))
            {
                filter = FormatParam(m_Filter);
                if (filter == null)
                    return;
            }
            if (!string.IsNullOrEmpty(m_Pk))
            {
                // the key read narrows the view to its record(s), as the read does online
                string keys = FormatParam(m_Pk);
                if (keys == null)
                    return;
                string[] vals = keys.Split(',', ';');
                int i = 0;
                foreach (DataColumn col in table.Columns)
                {
                    DbDataColumn dc = col as DbDataColumn;
                    if (dc == null || !dc.m_Pk || i >= vals.Length)
                        continue;
                    string v = vals[i++].Trim();
                    if (v.Length == 0)
                        continue;
                    string cond = "[" + col.ColumnName + "]=" + (col.DataType == typeof(string) ? "'" + v.Trim('\'').Replace("'", "''") + "'" : v);
                    filter = string.IsNullOrEmpty(filter) ? cond : "(" + filter + ") AND " + cond;
                }
            }
            try
            {
                // A reload with the same table, filter and order keeps the view, as the grids
                // showing it expect: a reload inside a row change (a provided value edited in a
                // grid cell) must not replace the view the grid is storing into.
                if (old != null && old.Table == table && old.RowFilter == (filter ?? "") && old.Sort == (m_Order ?? ""))
                    m_DataView = old;
                else
                    m_DataView = new DataView(table, filter, m_Order, DataViewRowState.CurrentRows);
            }
            catch (Exception e)
            {
                m_LastError = e.Message;
                m_DataView = null;
            }
        }
    }
}
