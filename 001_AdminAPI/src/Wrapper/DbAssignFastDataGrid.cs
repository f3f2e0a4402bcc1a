/*
 * Binds a FastDataGrid to the DataView of one view parameter, can publish a column of the selected
 * row as a provided parameter, and changes rows through the view's accessor. Adds, inserts and
 * removes run as accessor Begin/End batches whose completion callbacks finish the work, so the
 * fields under "data for inserting" carry the arguments from the public call to its callback. When
 * Order names a decimal column, moving rows up or down, inserting ahead of or behind the
 * selection, removing a row and mouse drag-and-drop all work by swapping or shifting that column's
 * values. A drag is tracked across events: MouseDown records the pressed row, MouseMove marks the
 * drag and sets a drag cursor, and MouseUp renumbers the rows between source and target.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CommonUtils;
using System.Drawing;
using Wrapper.Properties;
using System;

namespace Wrapper
{
    public class DbAssignFastDataGrid : DbAssignItem
    {
        public FastDataGrid m_Grid;
        private Label m_Caption;
        /// <summary>
        /// Index of the view parameter whose DataView the grid shows, always fetched through
        /// GetNeededPar.
        /// </summary>
        private int m_Par;

        /// <summary>
        /// Both set together by AddProvidedPar; while m_ProvidedPar is null selection changes
        /// publish nothing.
        /// </summary>
        private string m_ProvidedPar;
        private string m_ProvidedColumn;

        //data for inserting
        private string m_ValCol;
        private DataRow m_SelRow;
        private decimal m_Val;
        private string m_Table;
        private int m_SortIdx;   //zero based index of selected row
        private string m_Key;
        private string m_InsertKey;
        private string m_KeyCol;
        private DbColFill[] m_Defs;
        private bool m_AddBegin;
        /// <summary>
        /// Set only by Add and called by InsertDone after the inserted row is filled.
        /// </summary>
        private WrapperVoidDel m_Done; 
        
        //data for order
        private string m_Order;
        /// <summary>
        /// Row pressed in MouseDown; MouseUp reorders only when it is set and m_Moving was raised
        /// by a left-button MouseMove.
        /// </summary>
        private DataRow m_MoveRow;
        private bool m_Moving;
        /// <summary>
        /// Built from the drag resource on the first drag move and reused afterwards.
        /// </summary>
        private Cursor m_DragCursor;

        public DbAssignFastDataGrid(DbBasicView view, FastDataGrid grid, Label caption, int par)
            : base(view)
        {
            m_Grid = grid;
            m_Caption = caption;
            m_Par = par;
            m_Grid.SelectedRowChanged += new SelectedRowChangedEventHandler(grid_SelectedRowChanged);
            m_Grid.MouseDown += new MouseEventHandler(m_Grid_MouseDown);
            m_Grid.MouseUp += new MouseEventHandler(m_Grid_MouseUp);
            m_Grid.MouseMove += new MouseEventHandler(m_Grid_MouseMove);
            m_Grid.ComboBoxPopulated+=new EventHandler(m_Grid_ComboBoxPopulated);
        }

        /// <summary>
        /// Used for disabling and enabling fast data grid. Useful for standalone FDGs to accomplish READ ONLY status.
        /// </summary>
        /// <param name="value"></param>
        public override void SetEnabled(bool value)
        {
            this.m_Grid.Enabled = value;
            if (this.m_Caption != null)
                this.m_Caption.Enabled = value;
        }

        /// <summary>
        /// No data for the parameter makes the item not accessible and leaves the grid with a null
        /// view.
        /// </summary>
        public override void Fill()
        {
            DataView a = GetNeededPar(m_Par);
            Accessible = (a != null);
            m_Grid.DataView = a;
        }

        public void AddProvidedPar(string par_name, string column)
        {
            if (par_name == null || par_name == "")
                throw new SystemException("Parameter name cannot be null or not specified");
            if (column == null || column == "")
                throw new SystemException("Column name cannot be null or not specified");
            m_ProvidedPar = par_name;
            m_ProvidedColumn = column;
        }

        /// <summary>
        /// A null row publishes an empty string rather than null.
        /// </summary>
        private void grid_SelectedRowChanged(DataRow row)
        {
            if (m_ProvidedPar == null)
                return;
            m_View.ProvidedUpdateBegin();
            if (row == null)
                m_View.SetProvidedPar(m_ProvidedPar, "");
            else
                m_View.SetProvidedPar(m_ProvidedPar, row[m_ProvidedColumn]);
            m_View.ProvidedUpdateEnd();
        }

        /// <summary>
        /// Needs a selected row; the arguments are stored for ReadDone, which the accessor calls
        /// once the m_ValCol column of the table is read.
        /// </summary>
        public void Insert(string table, string key, string val_col, int sort_idx, params DbColFill[] defs)
        {
            m_SelRow = m_Grid.GetSelectedRow();
            if (m_SelRow == null)
                return;
            m_SortIdx = sort_idx;
            m_Table = table;
            m_Key = key;
            m_ValCol = val_col;
            m_Defs = defs;
            m_View.m_Accessor.Begin(new WrapperVoidDel(ReadDone));
            m_View.m_Accessor.ReadColumns(m_Table, m_ValCol);
            m_View.m_Accessor.End();
        }

        private void ReadDone()
        {
            // The new row's order value comes from the selected row; a non-decimal value ends the
            // insert, and a null or empty column gives -1.
            if (!string.IsNullOrEmpty(m_ValCol))
            {
                if (m_SelRow[m_ValCol] is decimal)
                    m_Val = (decimal)m_SelRow[m_ValCol];
                else
                    return;
            }
            else
                m_Val = -1;
            
            DataView dat = GetNeededPar(m_Par);
            DataRow[] rows = dat.Table.Select();

            {
                // With an empty column there is no renumbering and no callback, so InsertDone does
                // not run. Otherwise every row at or above the selected value moves up one: values
                // 1,2,3,4,5 with 3 selected become 1,2,4,5,6, and the new row takes 3, ahead of
                // the selected row.
                if (m_ValCol == "")
                {
                    m_View.m_Accessor.Begin(null);
                }
                else
                {
                    foreach (DataRow r in rows)
                    {
                        if ((decimal)r[m_ValCol] >= m_Val)
                        {
                            r[m_ValCol] = (decimal)r[m_ValCol] + 1;
                            r.EndEdit();
                        }
                    }
                    m_View.m_Accessor.Begin(new WrapperVoidDel(InsertDone));
                }
                m_View.m_Accessor.Insert(m_Table, m_Key);
            }

            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Does nothing when the accessor reports no inserted row; otherwise it applies the column
        /// defaults, then the order value, sorts the grid and calls m_Done.
        /// </summary>
        private void InsertDone()
        {
            if (m_View.m_Accessor.m_LastInserted != null)
            {
                if (m_Defs != null)
                {
                    foreach (DbColFill c in m_Defs)
                        m_View.m_Accessor.m_LastInserted[c.m_Column] = c.m_Value;
                }
                // Skipped for Add with an empty val_col, which has no order column to set.
                if (!string.IsNullOrEmpty(m_ValCol))
                    m_View.m_Accessor.m_LastInserted[m_ValCol] = m_Val;
                m_View.m_Accessor.m_LastInserted.EndEdit();

                // Add does not set m_SortIdx, so after an Add the column from the latest Insert is
                // used, or 0.
                m_Grid.SortBy(m_SortIdx, true);

                if (m_Done != null)
                    m_Done();
            }
        }

        /// <summary>
        /// Inserts a new value (passed with key) to desired table (passed with table) to primary key specified in KEY column.
        /// </summary>
        /// <param name="table">Table to insert into</param>
        /// <param name="key">Value to insert</param>
        /// <param name="insert_key">Primary key in the insert table</param>
        /// <param name="key_col">Column for primary key</param>
        /// <param name="val_col">Column for index in list</param>
        /// <param name="val">Value for next index</param>
        /// <param name="done">On done function</param>
        public void Add(string table, string key, string insert_key, string key_col, string val_col, decimal val, bool add_to_begin, WrapperVoidDel done)
        {
            // A val of -1 asks AddReadDone to work out the position from the rows of the table
            // that share the key.
            m_ValCol = val_col;
            m_AddBegin = add_to_begin;
            m_Table = table;
            m_Key = key;
            m_Val = val;
            m_InsertKey = insert_key;
            m_KeyCol = key_col;
            m_Done = done;
            m_View.m_Accessor.Begin(new WrapperVoidDel(AddReadDone));
            m_View.m_Accessor.ReadRows(table, key);
            m_View.m_Accessor.End();
        }

        public void Add(string table, string key, string insert_key, String key_col, string val_col, decimal val, WrapperVoidDel done)
        {
            Add(table, key, insert_key, key_col, val_col, val, false, done);
        }

        public void Add(string table, string key, string insert_key, string key_col, string val_col, decimal val)
        {
            Add(table, key, insert_key, key_col, val_col, val, false, null);
        }

        /// <summary>
        /// Only a val of -1 with a non-empty column is computed. Appending takes the largest value
        /// among rows whose key column equals m_Key plus one, so 0,1,4 gives 5 and no rows gives 0;
        /// a non-decimal value ends the add. Adding to the beginning shifts every matching row up
        /// one and uses 0.
        /// </summary>
        private void AddReadDone()
        {
            DbDataTable t = m_View.m_Accessor.GetTable(m_Table);
            if (t == null)
                return;

            if (m_Val == -1 && m_ValCol != "")
            {
                if (!m_AddBegin)
                {
                    //menas append at the end
                    decimal m = -1;
                    // The filter compares m_KeyCol with m_Key formatted by the accessor's
                    // FormatParam.
                    DataRow[] rows = t.Select(m_KeyCol + "=" + m_View.m_Accessor.FormatParam(m_Key));
                    //max++
                    foreach (DataRow r in rows)
                    {
                        if (!(r[m_ValCol] is decimal))
                            return;
                        if ((decimal)r[m_ValCol] > m)
                            m = (decimal)r[m_ValCol];
                    }
                    m_Val = m + 1;
                }
                else
                {
                    DataRow[] rows = t.Select(m_KeyCol + "=" + m_View.m_Accessor.FormatParam(m_Key));
                    foreach (DataRow r in rows)
                    {
                        r[m_ValCol] = (decimal)r[m_ValCol] + 1;
                        r.EndEdit();
                    }
                    m_Val = 0;
                }
            }

            m_View.m_Accessor.Begin(new WrapperVoidDel(InsertDone));            
            m_View.m_Accessor.Insert(m_Table, m_InsertKey);
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Stores the arguments and reads the rows for the key; RemoveReadDone then deletes the
        /// selected grid row.
        /// </summary>
        public void Remove(string table, string key, string insert_key, string key_col, string val_col)
        {
            m_ValCol = val_col;
            m_Table = table;
            m_Key = key;
            m_InsertKey = insert_key;
            m_KeyCol = key_col;            
            m_View.m_Accessor.Begin(new WrapperVoidDel(RemoveReadDone));
            m_View.m_Accessor.ReadRows(table, key);
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Before the delete, rows of the same key with a higher order value move down one to close
        /// the gap: removing 2 from 0,1,2,3,4 turns 3 and 4 into 2 and 3. A non-decimal value ends
        /// the removal before anything is deleted.
        /// </summary>
        private void RemoveReadDone()
        {
            DbDataTable t = m_View.m_Accessor.GetTable(m_Table);
            if (t == null)
                return;

            DataRow sel = m_Grid.GetSelectedRow();
            if (sel == null)
                return;

            if (m_ValCol != "")
            {
                DataRow[] rows = t.Select(m_KeyCol + "=" + m_View.m_Accessor.FormatParam(m_Key)+
                    String.Format("AND {0}>{1}", m_ValCol,(decimal)sel[m_ValCol]));
                //max++
                foreach (DataRow r in rows)
                {
                    if (!(r[m_ValCol] is decimal))
                        return;
                    r[m_ValCol] = (decimal)r[m_ValCol] - 1;
                    r.EndEdit();
                }
            }

            // The delete runs in its own batch without a callback.
            m_View.m_Accessor.Begin(null);

            m_View.m_Accessor.Delete(sel);
            
            m_View.m_Accessor.End();

        }

        /// <summary>
        /// Set VIEW COLUMN name of column and wil order by that column. When not set, this function is suspended
        /// </summary>
        public string Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }
        /// <summary>
        /// Used when order is specified to enable moving up a row
        /// </summary>
        public void ChangeSelectedRowOrderUp()
        {

            // An index of 0 or less stops here, covering the top row and any negative index.
            int b = m_Grid.SelectedRow;

            //are we on the first row
            if (b <= 0)
                return;

            ChangeSelectedRowOrder(b, b - 1);
        }
        /// <summary>
        /// Used when order is specified to enable moving down a row
        /// </summary>
        public void ChangeSelectedRowOrderDown()
        {
            int b = m_Grid.SelectedRow;

            //are we on the last row
            if (b >= m_Grid.GetRowsCount())
                return;

            // The swap itself is done by ChangeSelectedRowOrder, which returns if GetRow finds no
            // row at b + 1.
            ChangeSelectedRowOrder(b, b + 1);
        }

        public void InsertAheadSelectedRow(string key)
        {
            // The new row goes to the end with the next order value, and the callback then moves
            // that value up to the selected position.
            InsertInTheEnd(key, new WrapperVoidDel(InsertAheadSelectedRowDone), null);
        }

        public void InsertBehindSelectedRow(string key)
        {
            InsertInTheEnd(key, new WrapperVoidDel(InsertBehindSelectedRowDone), null);
        }

        /// <summary>
        /// Swaps the Order values of the selected row and the row at rowToMoveIndex, e.g. 2 and 3
        /// trade places, then selects the target index. The Order column must hold decimals for the
        /// casts.
        /// </summary>
        private void ChangeSelectedRowOrder(int rowIndex, int rowToMoveIndex)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;

            if (m_Order == null)
                return;

            int idx = dat.Table.Columns.IndexOf(m_Order);
            if (idx == -1)
                return;

            DataRow r1 = m_Grid.GetSelectedRow();
            if (r1 == null)
                return;
            DataRow r2 = m_Grid.GetRow(rowToMoveIndex);
            if (r2 == null)
                return;

            decimal t = (decimal)r2[idx];
            r2[idx] = r1[idx];
            r1[idx] = t;
            r1.EndEdit();
            r2.EndEdit();

            m_Grid.SetSelectedRow(rowToMoveIndex);
        }

        /// <summary>
        /// With Order set, the new row gets the last grid row's value plus one, e.g. 7 gives 8; an
        /// empty grid or a column not found in the table leaves 0. The done and on_insert callbacks
        /// go to the accessor batch.
        /// </summary>
        public void InsertInTheEnd(String key, WrapperVoidDel done, WrapperDataRowDel on_insert)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;

            decimal column_value = 0;

            if (m_Order != null)
            {
                int idx = dat.Table.Columns.IndexOf(m_Order);
                if (idx != -1)
                {
                    int rowsCount = m_Grid.GetRowsCount();
                    if (rowsCount > 0)
                    {
                        DataRow r = m_Grid.GetRow(rowsCount - 1);
                        if (r != null)
                        {
                            column_value = (decimal)r[idx] + 1;
                        }
                    }
                }
            }

            m_View.m_Accessor.Begin(done, on_insert);
            if (m_Order != null)
                m_View.m_Accessor.Insert(dat.Table.TableName, key, new DbColFill(m_Order, column_value));
            else
                m_View.m_Accessor.Insert(dat.Table.TableName, key);
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// The new row is last. Each pass swaps the Order values of grid rows i and i+1, walking up
        /// from the end until i drops below the selection. With 4 rows and row 1 selected, pairs
        /// (2,3) and (1,2) are swapped and row 1 is selected.
        /// </summary>
        private void InsertAheadSelectedRowDone()
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;

            if (m_Order == null)
                return;

            int idx = dat.Table.Columns.IndexOf(m_Order);
            if (idx == -1)
                return;


            int i = dat.Count-1;
            if (i > 0)
            {
                while (true)
                {
                    --i;
                    DataRow r1 = m_Grid.GetRow(i + 1);
                    if(r1 == null || i < m_Grid.SelectedRow)
                        break;

                    DataRow r2 = m_Grid.GetRow(i);
                    if(r2 == null)
                        break;

                    decimal t = (decimal)r2[idx];
                    r2[idx] = r1[idx];
                    r1[idx] = t;
                    r1.EndEdit();
                    r2.EndEdit();
                }
            }

            m_Grid.SetSelectedRow(i + 1);
            
        }

        /// <summary>
        /// Same walk, but it stops once i reaches the selection, so the value lands just below it:
        /// with 4 rows and row 1 selected, only pair (2,3) is swapped and row 2 is selected.
        /// </summary>
        private void InsertBehindSelectedRowDone()
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;

            if (m_Order == null)
                return;

            int idx = dat.Table.Columns.IndexOf(m_Order);
            if (idx == -1)
                return;

            int i = dat.Count - 1;
            if (i > 0)
            {
                while (true)
                {
                    --i;
                    DataRow r1 = m_Grid.GetRow(i + 1);
                    if (r1 == null || i <= m_Grid.SelectedRow)
                        break;

                    DataRow r2 = m_Grid.GetRow(i);
                    if (r2 == null)
                        break;

                    decimal t = (decimal)r2[idx];
                    r2[idx] = r1[idx];
                    r1[idx] = t;
                    r1.EndEdit();
                    r2.EndEdit();
                }
            }

            m_Grid.SetSelectedRow(i + 1);
        
        }

        /// <summary>
        /// Inserts into the parameter's own table; InsertRowDone then selects the last row.
        /// </summary>
        public void InsertRow(string key)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;
            m_View.m_Accessor.Begin(new WrapperVoidDel(InsertRowDone));
            m_View.m_Accessor.Insert(dat.Table.TableName, key);
            m_View.m_Accessor.End();
        }

        public void InsertRow(string key, params DbColFill[] def)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;
            m_View.m_Accessor.Begin(new WrapperVoidDel(InsertRowDone));
            m_View.m_Accessor.Insert(dat.Table.TableName, key, def);
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Asks for a name in a DbStdName dialog and returns null on cancel or, after a message
        /// box, when a row already holds that value in the column. Single quotes are doubled for
        /// the Select filter, so a'b is searched as 'a''b'.
        /// </summary>
        public string GetUnicateColumnName(string column)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return null;

            DbStdName a = new DbStdName();
            a.Text = CommonUtils.National.GetText("COMMON_TITLE");
            if (a.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return null;

            DataRow[] rows = dat.Table.Select(column + "='" + a.textBox1.Text.Replace("'", "''") + "'");      
      
            if (rows.Length >= 1)
            {
                DbMessageBox box = new DbMessageBox("COMMON_TITLE_EXIST", "COMMON_ERROR", true);
                box.ShowDialog();
                return null;
            }
            else
            {
                //everything is ok
                return a.textBox1.Text;
            }

        }

        /// <summary>
        /// Nothing is inserted when the name dialog yields null; the name is written through a
        /// DbColFill in the insert.
        /// </summary>
        public void InsertUnicateNameRow(string key, string column)
        {
            DataView dat = GetNeededPar(m_Par);
            if (dat == null)
                return;

            string value = GetUnicateColumnName(column);
            if (value == null)
                return;

            m_View.m_Accessor.Begin(new WrapperVoidDel(InsertRowDone));
            m_View.m_Accessor.Insert(dat.Table.TableName, key, new DbColFill(column, value));
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Selects the last row of the grid's DataView in view order.
        /// </summary>
        public void InsertRowDone()
        {
            if (m_Grid.DataView.Count > 0)
            {
                m_Grid.SelectedRow = m_Grid.DataView.Count - 1;
            }
        }

        /// <summary>
        /// The new name is written straight into the row, not through an accessor batch.
        /// </summary>
        public void RenameSelectedRow(string column)
        {
            DataRow row = m_Grid.GetSelectedRow();
            if (row == null)
                return;

            int idx = row.Table.Columns.IndexOf(column);
            if (idx < 0)
                return;

            string value = GetUnicateColumnName(column);

            if (value != null)
 
                row[idx] = value;

        }

        public void RemoveSelectedRow()
        {
            RemoveSelectedRow(null);
        }

        /// <summary>
        /// Before the delete, each later grid row takes the Order value of the row above it,
        /// starting from the deleted row's value: with 0,1,2,3 and row 1 removed, rows 2 and 3 get
        /// 1 and 2.
        /// </summary>
        public void RemoveSelectedRow(WrapperVoidDel Done)
        {
            DataRow r = m_Grid.GetSelectedRow();
            if (r == null)
                return;


            decimal m_FormerValue;
            DataView dat = GetNeededPar(m_Par);
            if (dat != null && Order!=null)
            {
                int idx = dat.Table.Columns.IndexOf(m_Order);
                if(idx != -1)
                {
                    int i = m_Grid.SelectedRow;
                    if (i != -1)
                    {
                        m_FormerValue = (decimal)r[idx];
                        while (true)
                        {
                            DataRow selRow = m_Grid.GetRow(++i);
                            if (selRow == null)
                                break;

                            decimal c = (decimal)selRow[idx];
                            selRow[idx] = (decimal)m_FormerValue;
                            m_FormerValue = c;
                        }
                    }
                }
            } 
            

            m_View.m_Accessor.Begin(Done);

            m_View.m_Accessor.Delete(r);
            
            m_View.m_Accessor.End();
        }

        public void RemoveAll()
        {
            // Begin comes before the data check so that End always has a matching batch, even when
            // no row is deleted.
            m_View.m_Accessor.Begin(null);
            
            DataView dat = GetNeededPar(m_Par);
            if (dat != null)
            {
                foreach (DataRow r in dat.Table.Rows)
                    m_View.m_Accessor.Delete(r);
            }
            
            m_View.m_Accessor.End();
        }

        /// <summary>
        /// Acts only with Order set, the left button held and a pressed row recorded; m_Moving
        /// tells MouseUp that a real drag took place.
        /// </summary>
        void m_Grid_MouseMove(object sender, MouseEventArgs e)
        {

            if (Order == null)
                return;

            if (e.Button == MouseButtons.Left && m_MoveRow != null)
            {

                Cursor cursor = m_DragCursor;
                if (cursor == null)
                {
                    Bitmap b = Resources.drag.ToBitmap();
                    IntPtr ptr;

                    // The drag cursor is built from the resource once and reused on later moves.
                    ptr = b.GetHicon();
                    cursor = new Cursor(ptr);
                    b.Dispose();
                    m_DragCursor = cursor;
                }
                m_Grid.Cursor = cursor;
                
                m_Moving = true;
            }
        }

        /// <summary>
        /// The cursor is reset on every release, but renumbering needs a target row that differs
        /// from the pressed one and a drag seen by MouseMove. Moving value 5 onto 2 sets 5 to 2 and
        /// shifts 2,3,4 to 3,4,5; moving 2 onto 5 sets 2 to 5 and shifts 3,4,5 to 2,3,4.
        /// </summary>
        void m_Grid_MouseUp(object sender, MouseEventArgs e)
        {

            if (m_Order == null)
                return;
            
            m_Grid.Cursor = Cursors.Default;

            DataRow row = m_Grid.GetRowMouseAt(e.Y);
       
            if (row == null ||
                m_MoveRow == null ||
                row == m_MoveRow ||
                m_Moving == false)
                return;

            m_Moving = false;

            decimal dest = (decimal)row[m_Order];
            List<DataRow> moving = new List<DataRow>();

            DataRow[] rows = m_Grid.GetRows();

            if((decimal)m_MoveRow[m_Order] > dest)
            {
                foreach (DataRow r in rows)
                {
                    if ((decimal)r[m_Order] >= dest && (decimal)r[m_Order] <= (decimal)m_MoveRow[m_Order])
                        moving.Add(r);
                }

                if (moving.Count < 1)
                    return;

                foreach (DataRow m in moving)
                {
                    if (m == m_MoveRow)
                        m[m_Order] = dest;
                    else
                        m[m_Order] = (decimal)m[m_Order] + 1;
                 }
            }
            else
            {
                foreach(DataRow r in rows)
                {
                    if ((decimal)r[m_Order] >= (decimal)m_MoveRow[m_Order] && (decimal)r[m_Order] <= dest)
                        moving.Add(r);
                }

                if (moving.Count < 1)
                    return;

                foreach (DataRow m in moving)
                {
                    if (m == m_MoveRow)
                        m[m_Order] = dest;
                    else
                        m[m_Order] = (decimal)m[m_Order] - 1;
                 }
 
            }

            // EndEdit runs only after every value has changed, so no row is committed while the
            // order holds duplicates.
            foreach (DataRow r in moving)
                r.EndEdit();

            m_MoveRow = null;

        }

        /// <summary>
        /// While the grid's combo box is visible, a click is an edit and does not start a drag.
        /// </summary>
        void m_Grid_MouseDown(object sender, MouseEventArgs e)
        {

            if (m_Order == null)
                return;

            if (m_Grid.GetComboBox().Visible) //we are entering new combo value - do not want to be sorted in that case
                return;

            m_MoveRow = m_Grid.GetRowMouseDown();
            m_Moving = false;
        }

        /// <summary>
        /// Filling a combo box cancels any pending drag row.
        /// </summary>
        void m_Grid_ComboBoxPopulated(object sender, EventArgs e)
        {
            m_MoveRow = null;
        }

        /// <summary>
        /// Registers a DbAssignFastDataGridRefill with the view for this grid, the given parameter
        /// and columns.
        /// </summary>
        public void AddRefillPar(int Par, params DbAssignColumn[] Columns)
        {
            GetView().AddAssign(new DbAssignFastDataGridRefill(this, Par, Columns));
        }

        public void AddRefillPar(int Par, string Column, Type type)
        {
            AddRefillPar(Par, new DbAssignColumn(Column, type));
        } 
    }
}
