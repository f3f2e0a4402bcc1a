using System;
using System.Collections.Generic;
using Wrapper;
using System.Data;
using CommonUtils;

namespace AdminAPI.CC.Add
{
    public class CCInsertDb
    {
        protected DbAccessor m_Accessor;
        protected DataRow[] m_InsertRows;
        protected int m_Pos;
        protected FastDataGrid m_Grid;
        protected DataTable m_TemporalStore;
        protected string m_TableName;
        protected string m_Key;
        protected int m_Idx;

        public CCInsertDb(DbAccessor accessor, FastDataGrid grid, string key)
        {
            m_Accessor = accessor;
            m_Grid = grid;
            m_Key = key;
        }
 
        protected void InsertRowCollection()
        {
            if (m_TemporalStore == null)
                return;

            // Slot 0 stays null so the first insert creates an empty row; the copies of the old
            // rows follow in slots 1..n.
            m_InsertRows = new DataRow[m_TemporalStore.Rows.Count + 1];
            // Copying from the detached store, because the grid rows were already deleted and can
            // no longer be read.
            m_TemporalStore.Rows.CopyTo(m_InsertRows, 1);
            m_Pos = 0;
            InsertRow();
        }

        /// <summary>
        /// Each insert runs in its own Begin/End batch; the next one is started from _InsertDone,
        /// so rows are added strictly one at a time, in order.
        /// </summary>
        protected void InsertRow()
        {
            m_Accessor.Begin(new WrapperVoidDel(_InsertDone));
            m_Accessor.Insert(m_TableName, m_Key, new DbColFill[0]);
            m_Accessor.End();
        }
 
        /// <summary>
        /// Fills the row that was just inserted from m_InsertRows[m_Pos], except Id and read-only
        /// columns. The null slot 0 leaves that row empty.
        /// </summary>
        protected void _InsertDone()
        {
            if ((m_Accessor.m_LastInserted != null) && (m_InsertRows[m_Pos] != null))
            {
                DataRow old_row = m_InsertRows[m_Pos];
                foreach (DataColumn dc in m_InsertRows[m_Pos].Table.Columns)
                {
                    if((dc.ColumnName != "Id") && (!m_Accessor.m_LastInserted.Table.Columns[dc.ColumnName].ReadOnly))
                    {
                        m_Accessor.m_LastInserted[dc.ColumnName] = old_row[dc.ColumnName];
                    }
                }
            }

            // With 3 stored rows the array has length 4, so four inserts run: one empty row, then
            // the three re-created ones. After that the grid selection goes back to m_Idx.
            m_Pos++;
            if (m_Pos < m_InsertRows.Length)
                InsertRow();
            else
                m_Grid.SetSelectedRow(m_Idx);
        }

        /// <summary>
        /// All rows behind the selected one are deleted in one batch, and the re-insert starts only
        /// when that batch has completed.
        /// </summary>
        protected void InsertDeleteRows()
        {
            m_Accessor.Begin(new WrapperVoidDel(_DeleteDone));
            for (int i = 0; i < m_InsertRows.Length; i++)
                m_Accessor.Delete(m_InsertRows[i]);
            m_Accessor.End();
        }

        protected void _DeleteDone()
        {
            InsertRowCollection();
        }

        /// <summary>
        /// Inserts an empty row after the selected position. Rows m_Idx..end, those behind the
        /// selected one, are snapshotted, deleted, then inserted again after one new empty row, so
        /// they end up behind it. Example: with 10 rows and index 7 selected, rows 8 and 9 are moved
        /// and the new row, at index 8, is selected.
        /// </summary>
        public void InsertNewAfter()
        {
            m_Idx = m_Grid.GetSelectedRowIndex() + 1;
            
            // The snapshot goes into a separate table, because the DataRow objects held in
            // m_InsertRows become unreadable once they are deleted.
            m_TemporalStore = new DataTable();
            foreach (DataColumn col in m_Grid.GetSelectedRow().Table.Columns)
            {
                m_TemporalStore.Columns.Add(col.ColumnName, col.DataType);
            }
            

            m_InsertRows = new DataRow[m_Grid.GetRowsCount() - m_Idx];
            m_TableName = m_Grid.GetSelectedRow().Table.TableName;
            for (int i = 0; i < m_InsertRows.Length; i++)
            {
                m_InsertRows[i] = m_Grid.GetRow(m_Idx + i);
                m_TemporalStore.ImportRow(m_Grid.GetRow(m_Idx + i));
            }

            InsertDeleteRows();
        }
    }
}
