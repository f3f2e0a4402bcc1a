/*
 * Deletes a row and cascades along the relations of its DbDataTable: related rows are deleted,
 * handled by child deletes, or updated with fixed values. PrepareDelete works out per table which
 * non-key columns of related tables a delete needs and stores them as m_DeleteItems. Start asks a
 * DbDeleteReq to read those columns before deleting, or deletes at once when nothing has to be
 * read. Each child delete registers with its parent through m_ChildsCount. When a node's request
 * and all its children are done, Done passes the first error up the chain through ChildDone.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;
namespace Wrapper
{

    public class DbDelete
    {

        public DbDeleteReq m_Request;
        public string m_Error;
        public DataRow m_Row;
        /// <summary>
        /// Child deletes that have not yet reported through ChildDone.
        /// </summary>
        public int m_ChildsCount;
        public DbDelete m_Parent;

        /// <summary>
        /// True when no request is pending, or the request failed, and no child is outstanding.
        /// </summary>
        public bool Finished
        {
            get
            {
                return (m_Request == null || m_Error != null) && m_ChildsCount == 0;
            }
        }

        static char[] m_Sep = new[] { ',', ';' };

        void Start()
        {
            DbDataTable t = (DbDataTable)m_Row.Table;

            // Without delete items nothing has to be read, so the row is deleted at once.
            if (t.m_DeleteItems != null && t.m_DeleteItems.Length > 0)
            {
                m_Request = new DbDeleteReq(this);

                foreach (var i in t.m_DeleteItems)
                {
                    m_Request.ReadColumns(i.m_Table, i.m_Columns);
                }

                // A request that is already finished after queuing its reads is dropped and the
                // row deleted here; otherwise the delete waits for RequestDone.
                if (m_Request.Finished)
                {
                    m_Request = null;
                    Delete();
                }
            }
            else
                Delete();

        }

        public DbDelete(DataRow row)
        {
            m_Row = row;
            Start();
        }
        /// <summary>
        /// The parent's count is raised before Start, so it already covers this child while Start
        /// runs; a child that finishes inside Start is taken off again here, without calling the
        /// parent's ChildDone.
        /// </summary>
        public DbDelete(DataRow row, DbDelete parent)
        {
            m_Row = row;
            m_Parent = parent;
            parent.m_ChildsCount++;
            Start();
            if (Finished)
                parent.m_ChildsCount--;
        }

        /// <summary>
        /// Deletes the row, then, for each relation of its table, builds a filter of 'column=value'
        /// terms joined by AND, selects the related rows and cascades. Columns whose m_DbType is
        /// null are left out of the filter. Example: a Select entry naming child column ParentId
        /// and this row's index 0 gives 'ParentId=' followed by that value as AppendSelect writes
        /// it.
        /// </summary>
        public void Delete()
        {

            StringBuilder sb;
            DataRow[] rr;
            int i;
            DbDataColumn dcol;
            var first = (DbDataTable)m_Row.Table;


            sb = new StringBuilder(1000);

            DataRowVersion ver = DataRowVersion.Original;

            // Deleting an Added row detaches it and drops its values, so they are first copied
            // into a new, unattached row and read as Default; other rows are read as Original, the
            // only version a deleted row keeps.
            if (m_Row.RowState == DataRowState.Added) {
                var newr = first.NewRow();
                for (i = 0; i < first.Columns.Count;i++)
                    newr[i] = m_Row[i];
                m_Row.Delete();
                m_Row = newr;
                ver = DataRowVersion.Default;
            }
            else
                m_Row.Delete();

            if (first.m_Relations == null)
                return;

            foreach (var t in first.m_Relations)
            {

                sb.Length = 0;

                foreach (var c in t.Select)
                {
                    dcol = (DbDataColumn)t.Table.Columns[c.RefIndex];

                    if (dcol.m_DbType != null)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(" AND ");
                        }
                        sb.Append(dcol.ColumnName);
                        sb.Append('=');

                        // Index -1 means a fixed value from the relation instead of a value taken
                        // from this row.
                        if (c.Index == -1)
                            DbBasicType.AppendSelect(sb, c.Value);
                        else
                            DbBasicType.AppendSelect(sb, m_Row[c.Index, ver]);

                    }
                }

                // A filter left empty, when no column has m_DbType, selects every row of the
                // related table.
                rr = t.Table.Select(sb.ToString());

                if (rr != null && rr.Length > 0)
                {
                    // A related table with relations of its own is cascaded through child DbDelete
                    // objects unless the relation has Set entries. Without its own relations, its
                    // matching rows are deleted directly. Where the relation has Set entries, the
                    // Set values are written into the matching rows instead.
                    if (t.Table.m_Relations != null && t.Table.m_Relations.Count > 0 && t.Set == null)
                    {
                        foreach (var rw in rr)
                        {
                            new DbDelete(rw, this);
                        }
                    }
                    else
                    {
                        if (t.Set == null)
                        {
                            foreach (var rw in rr)
                            {
                                rw.Delete();
                            }
                        }
                        else
                        {
                            foreach (var rw in rr)
                            {
                                foreach (var r in t.Set)
                                {
                                    rw[r.Index] = r.Value;
                                }
                            }
                        }

                    }
                }


            }

        }

        /// <summary>
        /// Virtual so a subclass can act when its subtree is done; the base only forwards this
        /// node's error to the parent.
        /// </summary>
        public virtual void Done()
        {
            if (m_Parent != null)
                m_Parent.ChildDone(m_Error);
        }

        /// <summary>
        /// Keeps the first non-null error; once the last child reports, this node reports to its
        /// own parent through Done.
        /// </summary>
        private void ChildDone(string error)
        {
            if (m_Error == null)
                m_Error = error;

            m_ChildsCount--;
            if (m_ChildsCount <= 0)
            {
                Done();
            }
        }

        /// <summary>
        /// After a failed read the row is not deleted and the error is kept. Either way, Done runs
        /// now if no children are pending; otherwise the last ChildDone calls it.
        /// </summary>
        public void RequestDone()
        {
            if (m_Request.m_Error != null)
                m_Error = "Select failed: " + m_Request.m_Error;
            else
            {
                m_Request = null;
                Delete();
            }

            if (m_ChildsCount <= 0)
                Done();
        }

        public class DbDelPrep
        {
            public Dictionary<string, int> Keys;
        }

        /// <summary>
        /// Generation number for PrepareRecurse: each PrepareDelete raises it, so a table whose
        /// m_DelTmp equals it has been visited in the current pass, and older stamps need no reset.
        /// </summary>
        static int m_ActRef = 0;

        /// <summary>
        /// Collects, per related table name, the non-primary-key columns used in relation Select or
        /// Set entries. Only the starting call (first true) adds new tables; deeper levels only add
        /// columns to tables already listed. It recurses only along relations without Set, and
        /// skips tables already stamped, so cyclic relations end.
        /// </summary>
        static void PrepareRecurse(Dictionary<string, DbDelPrep> tables, DbDataTable table, bool first)
        {


            table.m_DelTmp = m_ActRef;

            if (table.m_Relations == null)
                return;

            DbDelPrep t;
            DbDataColumn c;

            foreach (var r in table.m_Relations)
            {
                if (!tables.TryGetValue(r.Table.TableName, out t))
                {
                    if (!first)
                        continue;
                    t = new DbDelPrep();
                    t.Keys = new Dictionary<string, int>();
                    tables.Add(r.Table.TableName, t);
                }
                if (r.Select != null)
                    foreach (var x in r.Select)
                    {
                        c = (DbDataColumn)r.Table.Columns[x.RefIndex];
                        if (c.m_Pk)
                            continue;
                        if (t.Keys.ContainsKey(c.ColumnName))
                            continue;
                        t.Keys.Add(c.ColumnName, 0);
                    }
                if (r.Set != null)
                    foreach (var x in r.Set)
                    {
                        c = (DbDataColumn)r.Table.Columns[x.Index];
                        if (c.m_Pk)
                            continue;
                        if (t.Keys.ContainsKey(c.ColumnName))
                            continue;
                        t.Keys.Add(c.ColumnName, 0);
                    }
            }

            foreach (var r in table.m_Relations)
            {
                if (r.Set != null)
                    continue;
                if (r.Table.m_DelTmp == m_ActRef)
                    continue;
                PrepareRecurse(tables, r.Table, false);
            }


        }

        /// <summary>
        /// Stores in table.m_DeleteItems one entry per directly related table, with its name and
        /// its needed columns as a comma-separated list, e.g. 'A,B'. m_Columns stays null when a
        /// table needs no non-key column, and a table without relations is left unchanged.
        /// </summary>
        public static void PrepareDelete(DbDataTable table)
        {

            if (table.m_Relations == null || table.m_Relations.Count == 0)
                return;

            m_ActRef++;

            StringBuilder sb;

            Dictionary<string, DbDelPrep> tables = new Dictionary<string, DbDelPrep>();

            PrepareRecurse(tables, table, true);

            if (tables.Count > 0)
            {
                table.m_DeleteItems = new DbDeleteItem[tables.Count];

                DbDeleteItem i;
                int ix = 0;

                foreach (var r in tables)
                {
                    i = new DbDeleteItem();

                    sb = new StringBuilder();

                    foreach (var c in r.Value.Keys)
                    {
                        if (sb.Length != 0)
                            sb.Append(",");
                        sb.Append(c.Key);
                    }

                    i.m_Table = r.Key;

                    if (sb.Length > 0)
                        i.m_Columns = sb.ToString();

                    table.m_DeleteItems[ix++] = i;
                }

            }


        }


    }
}
