/*
 * Implements XML script commands that work on data tables: insert, select, delete, min/max, enum
 * name/value conversion, table existence, row copy and export to an XML file. Each Execute reads
 * its m_Node attributes through m_Task, evaluates expressions and stores results in named
 * variables with SetExpression, then signals completion with Done. Insert, select and delete place
 * their request between m_Task.Begin(callback) and m_Task.End(), and they finish in that callback
 * rather than in Execute. Bad attributes or types go through DbXmlExc.Throw, while softer problems
 * become warnings only when m_Task.m_Debug is set.
 */
namespace Wrapper
{
    using System;
    using System.Xml;
    using System.Text;
    using System.Globalization;
    using System.Data;
    using System.Data.SqlClient;

    public class DbXmlCmdInsert: DbXmlCmd
    {
        /// <summary>
        /// One slot per key column: the column name and type, the value found in the col
        /// attributes, and whether leaving it out is an error.
        /// </summary>
        struct Pk
        {
            public string Name;
            public Type Type;
            public object Value;
            public bool Needed;
        }

        /// <summary>
        /// Name of the optional variable that receives the inserted row. It is set in Execute but
        /// read in OnInsertDone, so it has to be a field.
        /// </summary>
        private string m_Var;
        /// <summary>
        /// True only in DbXmlCmdInsertSafe. There, a duplicate-key failure ends the command without
        /// setting Error.
        /// </summary>
        protected bool m_Safe = false;

        public override void Execute()
        {

            Pk[] pk;
            int i, j, l;
            int installid;
            StringBuilder sb;
            DbDataTable table;
            int pkcount, pkneed, colcount;
            DbColFill [] colfill;
            string table_name;
 
            // Table is evaluated as a string expression, so the table name can come from a
            // variable.
            table_name = (string) m_Task.GetAttrAsExp(m_Node, "Table", true, typeof(string));
            table = m_Task.GetTable(table_name);
            if (table == null)
            {
                DbXmlExc.Throw(m_Task, "Table '{0}' not found", table_name);
            }

            // The slots hold the primary-key columns first, then one extra slot for the tc column
            // when m_TcIndex is not -1. Example: two key columns plus a tc column give pk.Length
            // 3, with the tc slot at index 2.
            pkcount = table.m_PkCount;
            pkneed = 0;
            if (table.m_TcIndex != -1)
            {
                pkneed++;
            }

            System.Collections.Generic.List<DbColFill> v = new System.Collections.Generic.List<DbColFill>();
                            
            pk = new Pk[pkcount + pkneed];
            for (j = 0; j < pkcount; j++)
            {
                // Key columns are contiguous from m_PkStartIndex, so slot j maps to column
                // m_PkStartIndex + j.
                pk[j].Name = table.Columns[j + table.m_PkStartIndex].ColumnName;
                pk[j].Type = table.Columns[j + table.m_PkStartIndex].DataType;
                pk[j].Needed = true;
                pk[j].Value = null;
            }
            // With an automatic key, only the last key column may be omitted. Its slot stays null,
            // is left out of the key string, and shows as AUTO in the debug line.
            if (table.m_PkAuto)
            {
                pk[pkcount - 1].Needed = false;
            }
            if (pkneed > 0)
            {
                pk[pkcount].Name = table.Columns[table.m_TcIndex].ColumnName;
                pk[pkcount].Type = table.Columns[table.m_TcIndex].DataType;
                pk[pkcount].Needed = true;
                pk[pkcount].Value = null;
            }

            // Every child must be a col element. Each of its attributes is a column name mapped to
            // an expression, so one col may carry several columns.
            if (m_Node.m_Nodes != null)
            {
                foreach (DbXmlNode col in m_Node.m_Nodes)
                {

                    if (col.m_Name != "col")
                    {
                        DbXmlExc.Throw(m_Task, "Unknown element name '{0}'. Only 'col' permitted", col.m_Name);
                    }

                    if (col.m_Attrs != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<string, string> o in col.m_Attrs)
                        {

                            // Key and tc columns are matched first, by exact name. The value's
                            // type must equal the column type exactly, with no conversion, or the
                            // command fails. A repeated key name overwrites the earlier value.
                            for (i = 0; i < pk.Length; i++)
                            {
                                if (pk[i].Name == o.Key)
                                {
                                    pk[i].Value = m_Task.GetExpression(o.Value);
                                    if (pk[i].Value.GetType() != pk[i].Type)
                                    {
                                        DbXmlExc.Throw(m_Task, "Differnt types in primary/tc key '{0}'. Column is '{1}' and value is '{2}'", o.Key, pk[i].Type, pk[i].Value.GetType());
                                    }
                                    break;
                                }
                            }
                            // The loop ran to the end without a break, so this is an ordinary
                            // column. Unknown names and type mismatches are skipped (warned only
                            // in debug mode), whereas key columns fail.
                            if (i == pk.Length) // pk does not found
                            {
                                installid = table.Columns.IndexOf(o.Key);
                                if (installid < 0)
                                {
                                    if (m_Task.m_Debug)
                                    {
                                        m_Task.OutputText(WrapperOutputType.Warning, string.Format("Column '{0}' not found in table '{1}'", o.Key, table_name));
                                    }
                                    continue;
                                }
                                object value = m_Task.GetExpression(o.Value);
                                if (value.GetType() != table.Columns[installid].DataType)
                                {
                                    if (m_Task.m_Debug)
                                    {
                                        m_Task.OutputText(WrapperOutputType.Warning, string.Format("Differnt types in column '{0}'. Column is '{1}' and value is '{2}'", o.Key, table.Columns[installid].DataType, value.GetType()));
                                    }
                                    continue;
                                }
                                DbColFill tmp = new DbColFill(o.Key, m_Task.GetExpression(o.Value));
                                v.Add(tmp);
                            }
                        }
                    }
                }
            }
            // The collected column values become the array that InsertNoOutput receives.
            colfill = new DbColFill[v.Count];
            for (l = 0; l < v.Count; l++)
            {
                colfill[l] = v[l];
            }
            // Var is optional. When it is null, the inserted row is not stored anywhere.
            m_Var = m_Task.GetAttr(m_Node,"Var",false);
            StringBuilder pk_str = new StringBuilder();
            // Joins the filled slots with commas in slot order, and throws on a missing required
            // one. Example: key Id=5, an automatic second key left empty and tc value 3 give
            // "5,3".
            for (i = 0; i < pk.Length; i++)
            {
                if (pk[i].Value == null)
                {
                    if (pk[i].Needed)
                    {
                        DbXmlExc.Throw(m_Task, "Primary/tc key column '{0}' was not specified", pk[i].Name);
                    }
                    continue;
            }
                if (pk_str.Length > 0)
                {
                    pk_str.Append(',');
                }
                pk_str.Append(pk[i].Value.ToString());
            }
         
            // Builds a line such as "r=insert into 'T' Id=5 Seq=AUTO Name=…", with each value
            // rendered by FormatObject.
            if (m_Task.m_Debug)
            {
                sb = new StringBuilder();
                if (m_Var != null)
                {
                    sb.Append(m_Var);
                    sb.Append('=');
                }

                sb.Append("insert into '");
                sb.Append(table.TableName);
                sb.Append('\'');
                for (i = 0; i < pk.Length; i++)
                {
                    if (pk[i].Value == null)
                    {
                        sb.Append(' ');
                        sb.Append(pk[i].Name);
                        sb.Append('=');
                        sb.Append("AUTO");
                        continue;
                    }
                    sb.Append(' ');
                    sb.Append(pk[i].Name);
                    sb.Append('=');
                    sb.Append(m_Task.FormatObject(pk[i].Value));
                }
                for (l = 0; l < colfill.Length; l++)
                {
                    sb.Append(' ');
                    sb.Append(colfill[l].m_Column);
                    sb.Append('=');
                    sb.Append(m_Task.FormatObject(colfill[l].m_Value));
                }
                m_Task.OutputText(WrapperOutputType.Debug, sb.ToString());
            }

            // OnInsertDone, registered by Begin, checks the outcome and calls Done, so Execute
            // itself never calls Done.
            m_Task.Begin(OnInsertDone);
            m_Task.InsertNoOutput(table.TableName, pk_str.ToString(), colfill);
            m_Task.End();
        }

        private void OnInsertDone()
        {
            // A safe insert ignores only errors whose text starts with the duplicate-key message.
            // Every other error is copied into Error.
            if (m_Task.m_LastError != null)
            {
                if (m_Safe && m_Task.m_LastError.StartsWith("Key already exists"))
                {
                    if (m_Task.m_Debug)
                    {
                        m_Task.OutputText(WrapperOutputType.Debug, "Key already in DB, insert aborted");
                    }
                    Done();
                    return;
                }
                Error = m_Task.m_LastError;
                Done();
                return;
            }

            // Success is recognised by m_LastInserted being set. When Var is given, that row is
            // wrapped in a DbXmlDataRow and stored under Var. No error combined with no inserted
            // row is reported as an internal error.
            if (m_Task.m_LastInserted != null)
            {
                if (m_Var != null)
                {
                    m_Task.SetExpression(m_Var, new DbXmlDataRow(m_Task.m_LastInserted));
                }
                Done();
                return;
            }
            Error = "Internal error in insert";
            Done();
            return;
        }

        public override int MaxDebugLevel
        {
            get
            {
                return 1;
            }
        }        
    }

    /// <summary>
    /// Insert variant that treats an already existing key as a quiet no-op instead of an error.
    /// </summary>
    public class DbXmlCmdInsertSafe: DbXmlCmdInsert
    {
        /// <summary>
        /// Turning on m_Safe is the only difference from DbXmlCmdInsert.
        /// </summary>
        public DbXmlCmdInsertSafe()
        {
            m_Safe = true;
        }
    }




    public class DbXmlCmdSelect : DbXmlCmd
    {
        /// <summary>
        /// These are kept as fields because OnCacheDone needs the table, filter and variable name
        /// after the read.
        /// </summary>
        private DbDataTable m_Table;
        private string m_Where;
        private string m_Var;
        public override void Execute()
        {
            int i;
            StringBuilder sb = null;
            string where, pk, columns, text, cursor;
            string table_name;

            table_name = (string)m_Task.GetAttrAsExp(m_Node, "Table", true, typeof(string));

            m_Table = m_Task.GetTable(table_name);
            if (m_Table == null)
            {
                DbXmlExc.Throw(m_Task, "Table '{0}' not found", table_name);
            }
            where = ReadyMade(m_Task.GetAttr(m_Node, "Where", false));
            if (where != null)
            {
                m_Where = m_Task.FormatExpressions(where);
            }
            // Unlike in insert, Var is required here because the result is always stored.
            m_Var = m_Task.GetAttr(m_Node, "Var", true);

            object variable;


            pk = m_Task.GetAttr(m_Node, "Pk", false);
            columns = ReadyMade(m_Task.GetAttr(m_Node, "Columns", false));

            // There are three ways to load rows: by Pk, by Columns, or neither (all rows, with an
            // empty key string). Where is not sent with the read; it is applied later in memory in
            // OnCacheDone.
            if (pk != null && columns != null)
            {
                DbXmlExc.Throw(m_Task, "Attributes 'Columns' and 'Pk' cannot co-exist");
            }
            else if (pk != null)
            {
                sb = new StringBuilder();
                // Pk values are split on ',' or ';' and matched to the key columns by position, so
                // fewer values select by a leading part of the key. Example: with key (A,B), Pk
                // "x" checks only A. Each value must have exactly that column's type.
                string[] pks = pk.Split(new char[] { ',', ';' });

                if (pks.Length > m_Table.m_PkCount)
                {
                    DbXmlExc.Throw(m_Task, "Too many primary keys in atribute 'Pk'");
                }

                for (i = 0; i < pks.Length; i++)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(',');
                    }

                    variable = m_Task.GetExpression(pks[i]);
                    if (variable.GetType() != m_Table.Columns[i + m_Table.m_PkStartIndex].DataType)
                    {
                        DbXmlExc.Throw(m_Task, "Differnt types in atribute 'Pk' for primary column '{0}'. Column is '{1}' and value is '{2}'", m_Table.Columns[i + m_Table.m_PkStartIndex].ColumnName, m_Table.Columns[i + m_Table.m_PkStartIndex].DataType, variable.GetType());
                    }

                    sb.Append(variable.ToString());
                }

                // pk now holds the evaluated values joined with ','. This is what ReadRows
                // receives and what the debug line shows.
                pk = sb.ToString();

                m_Task.Begin(OnCacheDone);
                    m_Task.ReadRows(table_name, pk);
                m_Task.End();
            }
            else if (columns != null)
            {
                // Unknown column names only produce a warning in debug mode; the raw list still
                // goes to ReadColumns.
                if (m_Task.m_Debug)
                {
                    foreach (string col in columns.Split(new char[] { ',', ';' }))
                    {
                        if (m_Table.Columns.IndexOf(col) < 0)
                        {
                            m_Task.OutputText(WrapperOutputType.Warning, string.Format("Column '{0}' not defined in table '{1}'", col, table_name));
                        }
                    }
                }

                m_Task.Begin(OnCacheDone);
                    m_Task.ReadColumns(table_name, columns);
                m_Task.End();
            }
            else
            {
                m_Task.Begin(OnCacheDone);
                    m_Task.ReadRows(table_name, "");
                m_Task.End();
            }

            // Written after End. Example: Var r, table T and Pk "5" give "r=select from 'T' pk '5'
            // ".
            if (m_Task.m_Debug)
            {
                sb = new StringBuilder();
                sb.Append(m_Var);
                sb.Append("=select from '");
                sb.Append(m_Table.TableName);
                sb.Append("' ");
                if (columns != null)
                {
                    sb.Append("columns '");
                    sb.Append(columns);
                    sb.Append("' ");
                }
                if (pk != null)
                {
                    sb.Append("pk '");
                    sb.Append(pk);
                    sb.Append("' ");
                }

                if (m_Where != null)
                {
                    sb.Append("where '");
                    sb.Append(m_Where);
                    sb.Append("'");
                }
                m_Task.OutputText(WrapperOutputType.Debug, sb.ToString());
            }
        }

        /// <summary>
        /// A filter or column list handed ready-made in a string variable (as CCDeleteDests passes
        /// them) is used as its text; any other attribute text stays as written.
        /// </summary>
        private string ReadyMade(string attr)
        {
            // A null attr falls through unchanged, so callers still see an absent attribute as
            // null.
            if (attr != null && m_Task.CheckSingleVar(attr) && m_Task.GetVar(attr) is string)
                return (string)m_Task.GetVar(attr);
            return attr;
        }

        private void OnCacheDone()
        {
            DataRow[] rows = null;

            // Without Where, DataTable.Select() returns the current rows. With Where, m_Where is
            // used as an ADO.NET filter expression.
            if (m_Where == null)
            {
                rows = m_Table.Select();
            }
            else
            {
                try
                {
                    rows = m_Table.Select(m_Where);
                }
                catch (SystemException ex)
                {
                    WrapperMain.OutDebug(WrapperOutputType.Error, string.Format("ADO.NET select(\"{0}\") {1}", m_Where, ex.Message));
                    rows = null;
                }
            }

            // Var always receives a DbXmlDataRow, even when rows is null.
            m_Task.SetExpression(m_Var, new DbXmlDataRow(m_Table, rows));
            Done();
        }
    }

    public class DbXmlCmdDelete: DbXmlCmd
    {
        public override void Execute()
        {
            int i;
            // Var holds an expression naming the row set to delete, not a new variable to fill.
            object o = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Var", true));
            DbXmlDataRow table = o as DbXmlDataRow;
            if (table == null)
            {
                DbXmlExc.Throw(m_Task, "Var in delete must be of type 'DbXmlDataRow', but is '{0}'", o.GetType());
            }
            // Done itself is the callback, so completion follows the deletes. Rows are passed to
            // Delete by index, from 0 to Length-1.
            m_Task.Begin(Done);
            for (i = 0; i < table.Length; i++)
            {
                m_Task.Delete(table.GetRow(i));
            }
            m_Task.End();

            // The reported count is the number of rows handed to Delete.
            if (m_Task.m_Debug)
            {
                m_Task.OutputText(WrapperOutputType.Debug, table.Length.ToString() + " row(s) deleted");
            }
        }
    }


    public class DbXmlCmdMax: DbXmlCmd
    {
        /// <summary>
        /// True only in DbXmlCmdMin. Both commands share the same Execute.
        /// </summary>
        protected bool m_Min = false;

        public override void Execute()
        {
            object o;
            object column;
            object def;
            string var;
            string name;
            DbXmlDataRow table;


            var = m_Task.GetAttr(m_Node, "Var", true);
            // Column must evaluate to a string column name, and From must evaluate to a row set.
            // Default is evaluated and passed to MinMax together with m_Min, and the result is
            // stored in Var.
            column = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Column", true));
            name = column as string;
            if (name == null)
            {
                DbXmlExc.Throw(m_Task, "Max/min supports only 'string' in Column atribute, but Column is '{0}'", column.GetType());
            }

            o = m_Task.GetExpression(m_Task.GetAttr(m_Node, "From", true));
            table = o as DbXmlDataRow;
            if (table == null)
            {
                DbXmlExc.Throw(m_Task, "Max/min supports only 'DbXmlDataRow' in From atribute, but From is '{0}'", o.GetType());
            }
            def = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Default", true));

            m_Task.SetExpression(var, table.MinMax(name, def, m_Min));
            Done();
        }
    }

    public class DbXmlCmdMin: DbXmlCmdMax
    {
        public DbXmlCmdMin()
        {
	    // The single switch that turns max into min.
	    m_Min = true;
        }
    }









    public class DbXmlCmdVal2Enum: DbXmlCmd
    {
        public override void Execute()
        {
            string var, name, exists;
            object o;
            DbEnum enm;

            // EnumName is taken literally, whereas Exp is evaluated. Exists is the optional name
            // of a bool variable.
            string enumname = m_Task.GetAttr(m_Node, "EnumName", true);

            var = m_Task.GetAttr(m_Node, "Var", true);
            o = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Exp", true));
            exists = m_Task.GetAttr(m_Node, "Exists", false);

            if (!(o is decimal))
            {
                DbXmlExc.Throw(m_Task, "Val2Enum Exp must be 'decimal', but is '{0}'", o.GetType());
            }
            enm = m_Task.GetEnumByName(enumname);
            if (enm == null)
            {
                DbXmlExc.Throw(m_Task, "Enum '{0}' not found", enumname);
            }
            // For an unknown value, Var gets "__invalid". If Exists is given it receives false and
            // no warning is printed; otherwise there is a warning in debug mode only. Example: an
            // enum with values 1 and 2 and Exp 3 give Var "__invalid" and Exists false.
            name = enm.GetName((decimal)o);
            if (name == null)
            {
                name = "__invalid";
                if (exists != null)
                {
                    m_Task.SetExpression(exists, false);
                }
                else if (m_Task.m_Debug)
                {
                    m_Task.OutputText(WrapperOutputType.Warning, string.Format("Value '{0}' not defined in enum '{1}'", o, enumname));
                }
            }
            else
            {
                if (exists != null)
                {
                    m_Task.SetExpression(exists, true);
                }
            }
            m_Task.SetExpression(var, name);
            Done();
        }
    }


    public class DbXmlCmdEnum2Val: DbXmlCmd
    {
        public override void Execute()
        {
            string var, exists;
            decimal val;
            object o;
            DbEnum enm;

            string enumname = m_Task.GetAttr(m_Node, "EnumName", true);
            var = m_Task.GetAttr(m_Node, "Var", true);
            o = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Exp", true));
            exists = m_Task.GetAttr(m_Node, "Exists", false);

            if (!(o is string))
            {
                DbXmlExc.Throw(m_Task, "Enum2Val Exp must be 'string', but is '{0}'", o.GetType());
            }
            enm = m_Task.GetEnumByName(enumname);
            if (enm == null)
            {
                DbXmlExc.Throw(m_Task, "Enum '{0}' not found", enumname);
            }
            // An unknown name falls back to the first item's value. Example: items A=1 and B=2
            // with Exp "C" give Var 1 and Exists false. An empty enum has no fallback, so the
            // command fails.
            if (!enm.GetValue((string)o, out val))
            {
                System.Collections.Generic.List<DbEnumItem> items;
                items = enm.GetItems();
                if (items.Count == 0)
                {
                    DbXmlExc.Throw(m_Task, "Enum '{0}' is empty", enumname);
                }
                val = (decimal)items[0].Value;
                if (exists != null)
                {
                    m_Task.SetExpression(exists, false);
                }
                else if (m_Task.m_Debug)
                {
                    m_Task.OutputText(WrapperOutputType.Warning, string.Format("Item '{0}' not defined in enum '{1}'", o, enumname));
                }
            }
            else
            {
                if (exists != null)
                {
                    m_Task.SetExpression(exists, true);
                }
            }
            m_Task.SetExpression(var, val);
            Done();
        }
    }








    public class DbXmlCmdTableExists: DbXmlCmd
    {
        public override void Execute()
        {
            string name;
            bool res;
            DbDataTable table;

            // The lookup goes through DbMain.FindTable on the DbMain data set, not
            // m_Task.GetTable. A missing table yields false rather than an error.
            string table_name = (string)m_Task.GetAttrAsExp(m_Node, "Table", true, typeof(string));

            string var = m_Task.GetAttr(m_Node, "Var", true);
            table = DbMain.FindTable(DbMain.GetDataSet(), table_name);
            res = (table != null);
            m_Task.SetExpression(var, res);
            if (m_Task.m_Debug)
            {
                name = string.Format("table_exists Var={0}", res.ToString());
                m_Task.OutputText(WrapperOutputType.Debug, name);
            }
            Done();
        }
    }



    public class DbXmlCmdCopyRow: DbXmlCmd
    {
        public override void Execute()
        {
            int i;
            DataRow src, dst;
            DbDataTable table;
            bool skip;
            object[] tmp;
            string[] columns = null;

            // Src and Dest must evaluate to DbXmlDataRow values, and only the first row of each is
            // used.
            DbXmlDataRow srcrow = (DbXmlDataRow)m_Task.GetAttrAsExp(m_Node, "Src", true, typeof(DbXmlDataRow));
            DbXmlDataRow dstrow = (DbXmlDataRow)m_Task.GetAttrAsExp(m_Node, "Dest", true, typeof(DbXmlDataRow));
            string str = m_Task.GetAttr(m_Node, "Skip", false);
            if (str != null)
            {
                // Skip is a comma list of exact column names with no trimming, so spaces around a
                // name prevent a match.
                columns = str.Split(new char[] { ',' });
            }

            src = srcrow.GetRow(0);
            if (src == null)
            {
                DbXmlExc.Throw(m_Task, "Source row '{0}' is null", srcrow.ToString());
            }
            dst = dstrow.GetRow(0);
            if (dst == null)
            {
                DbXmlExc.Throw(m_Task, "Destination row '{0}' is null", dstrow.ToString());
            }
            // Both rows must belong to the same DataTable instance, which is what allows columns
            // to be copied by index.
            if (dst.Table != src.Table)
            {
                DbXmlExc.Throw(m_Task, "Type of destination row '{0}' differs from type of source row '{1}'", dst.Table, src.Table);
            }
            table = (DbDataTable)src.Table;

            // Copies by index, skipping the key column range, read-only columns and Skip names.
            // Example: m_PkStartIndex 1 and m_PkCount 2 leave columns 1 and 2 unchanged.
            for (i = 0; i < src.ItemArray.Length; i++)
            {
                if (i >= table.m_PkStartIndex && i < (table.m_PkStartIndex + table.m_PkCount))
                {
                    continue;
                }
                if (table.Columns[i].ReadOnly)
                {
                    continue;
                }
                skip = false;
                if (columns != null)
                {
                    foreach (string col in columns)
                    {
                        if (table.Columns[i].ColumnName == col)
                        {
                            skip = true;
                            break;
                        }
                    }
                }
                if (skip)
                {
                    continue;
                }
                dst[i] = src[i];
            }
            // Closes the edit on the destination row after all values have been assigned.
            dst.EndEdit();

            if (m_Task.m_Debug)
            {
                string msg = string.Format("copy_row one row '{0}' copied ", src.Table.ToString());
                m_Task.OutputText(WrapperOutputType.Debug, msg);
            }
            Done();
        }
    }


    public class DbXmlCmdExportTablesToXml: DbXmlCmd
    {
        public override void Execute()
        {
            decimal j;
            string str;
            XmlTextWriter writer;
            DataRow row;
            string tablename, field, fields, def;
            string[] columnlist;
            DbXmlDataRow rows;

            // File and OverWrite are both required, and OverWrite must evaluate to a bool.
            string file = (string)m_Task.GetAttrAsExp(m_Node, "File", true, typeof(string));
            bool overwrite = (bool)m_Task.GetAttrAsExp(m_Node, "OverWrite", true, typeof(bool));

            // Without child nodes nothing is written, not even an empty file, yet the command
            // still completes.
            if (m_Node.m_Nodes != null) 
            {
                writer = null;
                if (System.IO.File.Exists(file)  && (overwrite == false)) {
                    DbXmlExc.Throw("File '{0}' already exists",file);
                }

                try
                {
                    // The StreamWriter is opened with append set to false, so an existing file is
                    // truncated.
                    writer = new XmlTextWriter(new System.IO.StreamWriter(file, false));
                    writer.WriteStartElement("root");
                    writer.WriteWhitespace("\r\n\t");
                    // Each child describes one table through Rows, Name (the name written to the
                    // output) and Columns. An empty row set writes no table element.
                    foreach (DbXmlNode table in m_Node.m_Nodes)
                    {
                        rows = (DbXmlDataRow)m_Task.GetAttrAsExp(table, "Rows", true, typeof(DbXmlDataRow));
                        if (rows.Length == 0M) continue;

                        tablename = (string) m_Task.GetAttrAsExp(table, "Name", true, typeof(string));
                        fields = m_Task.GetAttr(table, "Columns", true);
                        columnlist = fields.Split(new char[] { ',' });

                        // All listed columns are checked against row 0's table before anything is
                        // written for this table.
                        foreach (string f in columnlist)
                        {
                            if (!rows.GetRow(0).Table.Columns.Contains(f))
                            {
                                DbXmlExc.Throw("Column '{0}' does not exist in '{1}'", f, rows.GetRow(0).Table.TableName);
                            }
                        }

                        writer.WriteStartElement("table");
                        writer.WriteAttributeString("Name",  tablename);
                        row = rows.GetRow(0);

                        // The header's Fields lists the columns except __pp, and Default gives a
                        // placeholder per type; any other type gets an empty placeholder. Example:
                        // Columns "Id,Name,__pp" with decimal and string columns give Fields
                        // "Id,Name" and Default "0,''".
                        fields = "";
                        def = "";
                        foreach (string f in columnlist)
                        {
                            if (f == "__pp")
                            {
                                continue;
                            }
                            str = "";
                            if (row.Table.Columns[f].DataType == typeof(decimal))
                            {
                                str = "0";
                            }
                            else if (row.Table.Columns[f].DataType == typeof(string))
                            {
                                str = "''";
                            }
                            else if (row.Table.Columns[f].DataType == typeof(bool))
                            {
                                str = "false";
                            }
                            else if (row.Table.Columns[f].DataType == typeof(DateTime))
                            {
                                str = "#d1/1/1601 0:00:00#";
                            }
                            else if (row.Table.Columns[f].DataType == typeof(byte[]))
                            {
                                str = "#b#";
                            }

                            fields = fields + "," + f;
                            def = def + "," + str;
                        }
                        // Drops the leading comma left by the loop. Example: ",Id,Name" becomes
                        // "Id,Name".
                        if (def.Length > 0)
                        {
                            def = def.Substring(1, def.Length - 1);
                        }
                        if (fields.Length > 0)
                        {
                            fields = fields.Substring(1, fields.Length - 1);
                        }

                        writer.WriteAttributeString("Fields", fields);
                        writer.WriteAttributeString("Default", def);
	                    writer.WriteWhitespace("\r\n\t");

                        for (j = 0; j < rows.Length; j++)
                        {
                            str = "";
                            row = rows.GetRow((Int32)j);
                            // Deleted rows are skipped because reading their current values would
                            // throw.
                            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                            {
                                continue;
                            }

                            foreach (string f in columnlist)
                            {
                                // Each value is appended with a leading comma that is stripped
                                // after the loop. Decimals go through Convert.ToString, and bools
                                // are lowercased, so True becomes true. Byte arrays become
                                // uppercase hex without separators: {0x0A,0xFF} gives "#b0AFF#",
                                // and a null or DBNull value gives "#b#". A string such as it's is
                                // written as 'it\'s'.
                                if (row.Table.Columns[f].DataType == typeof(decimal))
                                {
                                    str = str + "," + Convert.ToString(row[f]);
                                }
                                else if (row.Table.Columns[f].DataType == typeof(string))
                                {
                                    // String values are quoted with single quotes; a backslash and a
                                    // quote take a backslash before them, as the reader expects.
                                    str = str + ",'" + Convert.ToString(row[f]).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                                }
                                else if (row.Table.Columns[f].DataType == typeof(bool))
                                {
                                    str = str + "," + Convert.ToString(row[f]).ToLower();
                                }
                                else if (row.Table.Columns[f].DataType == typeof(DateTime))
                                {
                                    // Dates use the invariant culture in day/month/year order,
                                    // with no leading zero on day, month or hour, matching the
                                    // "#d1/1/1601 0:00:00#" default.
                                    str = str + ",#d" + string.Format(CultureInfo.InvariantCulture, "{0:d/M/yyyy H:mm:ss}", row[f]) + "#";
                                }
                                else if (row.Table.Columns[f].DataType == typeof(byte[]))
                                {
                                    // Two hex digits per byte, as the reader expects.
                                    str = str + ",#b" + BitConverter.ToString(row[f] as byte[] ?? new byte[0]).Replace("-", "") + "#";
                                }
                            }
                            if (str.Length > 0)
                            {
                                str = str.Substring(1, str.Length - 1);
                            }

                            // Each row becomes one rec element whose Rec attribute holds the
                            // joined values. The same text is also sent as Debug output regardless
                            // of m_Debug.
                            writer.WriteStartElement("rec");
                            writer.WriteAttributeString("Rec", str);
                            writer.WriteEndElement();
	                        writer.WriteWhitespace("\r\n\t");
                            m_Task.OutputText(WrapperOutputType.Debug, string.Format("<rec Rec='{0}'/>", str));
                        }
                        writer.WriteEndElement();
                        writer.WriteWhitespace("\r\n");
                    }
                }
                finally
                {
                    // The finally block closes the writer and file even when a Throw happens
                    // partway through, so a partial file can remain on disk.
                    if (writer != null)
                    {
                        writer.Close();
                    }
                }
            }
            Done();
        }
    }

}
