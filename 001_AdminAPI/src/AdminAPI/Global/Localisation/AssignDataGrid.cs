/*
 * Shows several columns of the first row of one parameter view as the rows of a single-column
 * grid, and writes cell edits back. SetData rebuilds the backing table with one row per column
 * found in the view, in m_Columns order, and binds it to the grid. WriteData maps an edited grid
 * row index back to the column at the same index. Typed characters are limited to digits, plus,
 * space and backspace.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI.Global.Localisation
{
    public class AssignDataGrid : DbAssignCommon
    {

        private DataGridView m_DataGrid;
        private Label m_Caption;
        private int m_Par;
        /// <summary>
        /// Reused across SetData calls: it gets its single "number" column once, and only its rows
        /// are cleared each time.
        /// </summary>
        private DataTable m_DataTable = new DataTable();
        private DataSet m_Data = new DataSet();

        private DbAssignColumn[] m_Columns;

        private KeyPressEventHandler m_KeyPressedHandler;

        public AssignDataGrid(DbBasicView view, DataGridView datagrid, Label caption, int par, params DbAssignColumn[] columns)
            : base(view)
        {
            m_Caption = caption;
            m_DataGrid = datagrid;
            m_Columns = columns;
            m_Par = AddPar(par, false, columns);

            m_DataGrid.CellValueChanged += new DataGridViewCellEventHandler(WriteData);
            m_DataGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EditingControlShowing);

            m_KeyPressedHandler = new KeyPressEventHandler(KeyPressed);
        }

        private void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            // Removing the handler first keeps it attached only once when the grid hands out the
            // same editing control again.
            tb.KeyPress -= m_KeyPressedHandler;
            tb.KeyPress += m_KeyPressedHandler;
        }

        private void KeyPressed(object sender, KeyPressEventArgs e)
        {
            string accepted = "0123456789+ ";
            // Char 8 is backspace, which is let through so the user can still delete.
            if ((! accepted.Contains(e.KeyChar.ToString())) && e.KeyChar != 8)
            { e.Handled = true;}
        }


        private void WriteData(object sender, DataGridViewCellEventArgs e)
        {
            DataView view = GetNeededPar(m_Par);
                       
            if (view == null || view.Count <= 0) { return; }
          
            // Grid row i is taken as the value for m_Columns[i]. EndEdit then commits the change
            // to the row.
            view[0][m_Columns[e.RowIndex].m_Column] = m_DataGrid.Rows[e.RowIndex].Cells[0].Value;
            view[0].EndEdit();
            
        }

        public override void SetEnabled(bool value)
        {
            m_DataGrid.Enabled = value;
            if (m_Caption != null) { m_Caption.Enabled = value; }
        }

        public override void SetData(Wrapper.SetDataEvent e)
        {
               
                m_DataTable.Clear();

                DataView view = GetNeededPar(m_Par);
                
                if (view == null || view.Count <= 0)
                {
                    // With no row, the binding is marked inaccessible and the grid keeps its
                    // emptied table.
                    Accessible = false;
                    return;
                }
                                               
                if (m_DataTable.Columns.Count == 0)
                { m_DataTable.Columns.Add("number"); }

                for (int i = 0; i < m_Columns.Length; i++)
                {
                    int index = GetIndex(view, m_Columns[i].m_Column);
                    if (index != -1)
                    {             
                        // A single value fills the one "number" column, so each found column
                        // becomes one grid row.
                        m_DataTable.Rows.Add(view[0][m_Columns[i].m_Column]);
                    }
                }
               

                // The table is added to the dataset only on the first call, so Tables[0] is always
                // m_DataTable.
                if (m_Data.Tables.Count == 0)
                {
                    m_Data.Tables.Add(m_DataTable);
                }

                Accessible = true;
                
               
                m_DataGrid.DataSource = m_Data;
                m_DataGrid.DataMember = m_Data.Tables[0].TableName;

           
        }


    }
}
