/*
 * Turns grid rows into display text for the AC routers view. ACAction picks an action label from a
 * pair of boolean flag columns whose names depend on the type given to it. ACValidity shows an
 * infinity label when no usable timeout is set, and otherwise leaves formatting to the date-time
 * grid cell.
 */
using System;
using System.Data;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.ACRouters
{
    public class ACAction : FastDataGridItem
    {
        DbAssignFastDataGrid m_Grid;
        string m_Type;

        public ACAction(DbAssignFastDataGrid grid, string type)
        {
            m_Grid = grid;
            m_Type = type;
        }

        /// <summary>
        /// Delete wins over restart. With m_Type "X" the columns looked up are Flags_X_DELETE and
        /// Flags_X_RESTART. If either column is missing or is not boolean, the cell shows the
        /// "none" text.
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {
            int flagDeleteCol = row.Table.Columns.IndexOf(
                String.Format("Flags_{0}_DELETE", m_Type));
            int flagRestartCol = row.Table.Columns.IndexOf(
                String.Format("Flags_{0}_RESTART", m_Type));

            if (flagDeleteCol < 0 || row.Table.Columns[flagDeleteCol].DataType != typeof(bool) ||
                flagRestartCol < 0 || row.Table.Columns[flagRestartCol].DataType != typeof(bool))
                return National.GetText("COMMON_NONE");

            if ((bool)row[flagDeleteCol])
                return National.GetText("GLOBAL_ACPARAMS_DEL");

            if ((bool)row[flagRestartCol])
                return National.GetText("GLOBAL_ACPARAMS_RES");

            return National.GetText("GLOBAL_ACPARAMS_NON");
        }
    }

    public class ACValidity: FastDataGridDateTime
    {
        public override string Get(DataRow row, bool edit)
        {
            int timeoutCol = row.Table.Columns.IndexOf("TimeOut");
            // A DBNull or non-decimal TimeOut is treated the same as an absent one.
            if (timeoutCol < 0 || !(row[timeoutCol] is decimal) || (decimal)row[timeoutCol] == 0)
                return National.GetText("AC_ROUTERS_INFINITY");

            // Only a nonzero decimal TimeOut reaches the inherited date-time formatting.
            return base.Get(row, edit);
        }
    }
}
