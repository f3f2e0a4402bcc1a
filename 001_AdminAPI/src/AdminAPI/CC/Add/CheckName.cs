/*
 * Reports whether a table already holds a row whose column equals name, optionally narrowed to
 * rows where condition equals con_value. Single quotes in name are doubled for the Select filter.
 * A table that is not loaded counts as a match.
 */
using System;
using Wrapper;
using System.Data;

namespace AdminAPI.CC.Add
{
    public static class CheckName
    {
        public static bool Check(DbAccessor accessor, string tab_name, string column, string name,
            string condition, string con_value)
        {
           DbDataTable tab = accessor.GetTable(tab_name);
           if (tab == null)
               return true;

           condition = (condition != null) ? " AND " + condition + "=" + con_value : null;
           string quoted = (name != null) ? name.Replace("'", "''") : null;
           DataRow[] rows = tab.Select(column + "='" + quoted + "'" + condition);
           return rows.Length > 0;
        }
    }
}
