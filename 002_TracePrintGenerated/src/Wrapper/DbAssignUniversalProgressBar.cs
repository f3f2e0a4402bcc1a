/*
 * Shows a numeric column from the first row of a view parameter on a UniversalProgressBar. The
 * constructor registers the parameter and the control. SetData reads that row and pushes the value
 * to the bar as an integer.
 */
using System;
using System.Data;
using CommonUtils;

namespace Wrapper
{
    public class DbAssignUniversalProgressBar : DbAssignCommon
    {
        UniversalProgressBar m_uProgressBar;
        int m_par;
        int m_indexOfcolumn;
        string m_column;

        public DbAssignUniversalProgressBar(DbBasicView view, UniversalProgressBar universalProgressBar, int parameter, DbAssignColumn column)
            : base(view)
        {
            m_uProgressBar = universalProgressBar;
            // Parameter definition
            m_par = AddPar(parameter, false, column);
            // Object definition
            AddControl(universalProgressBar);
            // Column definition
            m_indexOfcolumn = -1;
            m_column = column.m_Column;
        }

        public override void SetData(SetDataEvent e)
        {
            DataView row = GetPar(m_par);
            if (row == null || row.Count == 0 || row[0] == null)
                return;
            // The column index is looked up on the first call that finds a row, then cached; -1
            // marks it as not yet resolved.
            if (-1 == m_indexOfcolumn)
                m_indexOfcolumn = row.Table.Columns.IndexOf(m_column);
                
            DataRowView dataRow = row[0];
            // The cell is cast to Decimal and then to Int32, which truncates toward zero, so 42.7
            // is shown as 42.
            m_uProgressBar.Progress = (Int32)((Decimal)dataRow[m_indexOfcolumn]);            
        }
    }
}
