/*
 * Copies a database saved as XML into an in-memory target DataSet, table by table, under optional
 * per-table rules. CopyDb loads the file's scheme, data and recorded changes and applies them,
 * then requires the scheme to match the target before CopyDataset hands each table to CopyTable.
 * CopyTable deletes target rows whose key has no source match, then updates matching rows and adds
 * the missing ones. Rows are paired by primary key or by a rule's pair columns, through filters
 * built in PrepareFilter. Rules come from a DbCopyRules table read through DbXmlExecutor and
 * wrapped in DbTableRuleCollection, and progress goes to WrapperMain in COPY_STEPS steps.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Wrapper
{
    public class DbCopy
    {
        /// <summary>
        /// DbCopyRules defines single rule or behaviour while the copy process
        /// </summary>

        public class DbTableRule
        {
            /// <summary>
            /// Table the rule applies to; the collection's string indexer matches it exactly and
            /// case-sensitively.
            /// </summary>
            public string m_TableName;
            /// <summary>
            /// Comma-separated columns whose values existing target rows keep. The list is split
            /// without trimming, so spaces around names become part of the names.
            /// </summary>
            public string m_PreservedColumns;
            /// <summary>
            /// DataTable.Select expression run on the target table; the rows it matches are neither
            /// deleted nor updated.
            /// </summary>
            public string m_PreserverdFilter;
            /// <summary>
            /// Comma-separated columns used instead of the primary key to pair source and target
            /// rows; when null, the key columns are used.
            /// </summary>
            public string m_PairColumns;
            /// <summary>
            /// When true, the whole table is skipped and the target keeps all its rows.
            /// </summary>
            public bool m_PreserveAll;

            public DbTableRule(string Name, string PreservedFilter,
                               string PreservedColumns,
                               bool PreserveAll)
            {
                m_TableName = Name;
                m_PreservedColumns = PreservedColumns;
                m_PreserverdFilter = PreservedFilter;
                m_PairColumns = null;
                m_PreserveAll = PreserveAll;
            }

            /// <summary>
            /// Builds a rule from a rules-table row. A missing column, or a DBNull value that fails
            /// the cast, throws. Every such failure returns null, so the caller drops that row.
            /// </summary>
            public static DbTableRule Create(DataRow Row)
            {
                string Name, Columns, Filter, PairColumns;
                bool PreserveAll;

                try
                {
                    Name = (string)Row["Name"];
                    Columns = (string)Row["PreservedColumns"];
                    Filter = (string)Row["PreservedFilter"];
                    PairColumns = (string)Row["PairColumn"];
                    PreserveAll = (bool)Row["PreserveAll"];
                }
                catch
                {
                    return null;
                }
                return new DbTableRule(Name, Filter, Columns, PreserveAll);
            }
        }

        public class DbTableRuleCollection : IEnumerable
        {
            /// <summary>
            /// Walks the collection through its int indexer. m_Idx starts before the first item, so
            /// MoveNext must come before Current.
            /// </summary>
            private class DbTableRuleEnumerator : IEnumerator
            {
                DbTableRuleCollection m_List;
                int m_Idx;

                public DbTableRuleEnumerator(DbTableRuleCollection List)
                {
                    m_Idx = -1;
                    m_List = List;
                }

                public object Current
                {
                    get
                    {
                        return m_List[m_Idx];
                    }
                }

                public bool MoveNext()
                {
                    // With Count 3, MoveNext returns true three times (indexes 0, 1, 2) and then
                    // false.
                    if (m_Idx < m_List.Count - 1)
                    {
                        m_Idx++;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                public void Reset()
                {
                    m_Idx = -1;
                }
            }

            private List<DbTableRule> m_TableParams;

            public DbTableRuleCollection()
            {
                m_TableParams = new List<DbTableRule>();
            }

            /// <summary>
            /// Linear search that returns the first rule whose table name equals table_name, or
            /// null when none does.
            /// </summary>
            public DbTableRule this[string table_name]
            {
                get
                {
                    foreach (DbTableRule Param in m_TableParams)
                    {
                        if (Param.m_TableName == table_name)
                        {
                            return Param;
                        }
                    }
                    return null;
                }
            }

            public DbTableRule this[int idx]
            {
                get
                {
                    // An index at or past Count gives null instead of throwing.
                    if (idx >= m_TableParams.Count)
                    {
                        return null;
                    }
                    return m_TableParams[idx];
                }
                set
                {
                    // Writes only to existing slots and ignores indexes at or past Count, so the
                    // setter never grows the list.
                    if (idx < m_TableParams.Count)
                    {
                        m_TableParams[idx] = value;
                    }
                }
            }

            public int Count
            {
                get
                {
                    return m_TableParams.Count;
                }
            }

            public IEnumerator GetEnumerator()
            {
                return new DbTableRuleEnumerator(this);
            }

            /// <summary>
            /// Turns each row of the rules table into a rule. Rows that DbTableRule.Create rejects
            /// are dropped without notice, which leaves their table with no rule.
            /// </summary>
            public static DbTableRuleCollection FillCollection(DbXmlTable Table)
            {
                if (Table == null)
                {
                    throw new ArgumentNullException("Argument 'Table' cannot be set to null.");
                }

                DbTableRuleCollection TableParamCollection = new DbTableRuleCollection();

                DbTableRule Param;
                foreach (DataRow Row in Table.Rows)
                {
                    Param = DbTableRule.Create(Row);
                    if (Param != null)
                    {
                        TableParamCollection.m_TableParams.Add(Param);
                    }
                }

                return TableParamCollection;
            }
        }

        public class DbTableRuleLoader
        {
            /// <summary>
            /// Registers the file with DbXmlExecutor and reads its DbCopyRules table. When the
            /// table is found, DeleteItems is called with the index AddFile returned before the
            /// table is handed back; null means the table was not found.
            /// </summary>
            public static DbXmlTable Get(string DirectoryName, string FileName)
            {
                int Idx = DbXmlExecutor.AddFile(DirectoryName, FileName);
                DbXmlTable Table;
                Table = DbXmlExecutor.GetTable("DbCopyRules");
                if (Table == null)
                {
                    return null;
                }

                DbXmlExecutor.DeleteItems(Idx);
                return Table;
            }

            /// <summary>
            /// Looks up an already loaded table by name; returns null when DbXmlExecutor has none.
            /// </summary>
            public static DbXmlTable Get(string TableName)
            {
                DbXmlTable Table;
                Table = DbXmlExecutor.GetTable(TableName);
                if (Table == null)
                {
                    return null;
                }

                return Table;
            }
        }

        /// <summary>
        /// Matches the AddProgress calls CopyDb makes on success: five while loading the file and
        /// one after the scheme check.
        /// </summary>
        private const int COPY_STEPS = 6;

        /// <summary>
        /// True only when both sets hold the same number of tables and every source table name also
        /// appears in the target.
        /// </summary>
        private static bool CheckDataSets(DataSet Source, DataSet Target)
        {
            if (Source.Tables.Count != Target.Tables.Count)
            {
                return false;
            }
            foreach (DataTable Table in Source.Tables)
            {
                if (!Contains(Target, Table.TableName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of table names.
        /// </summary>
        private static bool Contains(DataSet TableSet, string TableName)
        {
            foreach (DataTable Table in TableSet.Tables)
            {
                if (Table.TableName == TableName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies each table of SourceDb into the same-named table of TargetDb, using that table's
        /// rule if there is one. The first failing table shows a message and ends the loop. Tables
        /// copied before it keep their changes.
        /// </summary>
        private static bool CopyDataset(DataSet SourceDb, DataSet TargetDb, DbTableRuleCollection TableExceptions)
        {
            if (SourceDb == null || TargetDb == null)
            {
                throw new ArgumentNullException("Arguments cannot be null.");
            }

            string[] PreservedColumns;
            string PreserverdFilter;
            string[] PairColumns;
            DbTableRule TableParams;

            // The foreach casts every table to DbDataTable, so the source set must contain only
            // DbDataTable instances.
            foreach (DbDataTable SourceTable in SourceDb.Tables)
            {
                PreservedColumns = null;
                PreserverdFilter = null;
                PairColumns = null;
                TableParams = null;
                if (TableExceptions != null)
                {
                    TableParams = TableExceptions[SourceTable.TableName];
                }
                if (TableParams != null)
                {
                    if (TableParams.m_PreservedColumns != null)
                    {
                        // For example, "Descr,Comment" becomes the two names Descr and Comment.
                        PreservedColumns = TableParams.m_PreservedColumns.Split(',');
                    }
                    PreserverdFilter = TableParams.m_PreserverdFilter;
                    if (TableParams.m_PairColumns != null)
                    {
                        PairColumns = TableParams.m_PairColumns.Split(',');
                    }
                    // A fully preserved table is skipped before its target table is even looked
                    // up, so the target rows stay as they are.
                    if (TableParams.m_PreserveAll == true)
                    {
                        continue;
                    }
                }
                DbDataTable TargetTable = (DbDataTable)TargetDb.Tables[SourceTable.TableName];
                //'Loop through the source rows
                if (CopyTable(SourceTable, TargetTable, PreservedColumns, PreserverdFilter, PairColumns, true, true) == false)
                {
                    DbMessageBox.Show(string.Format(CommonUtils.National.GetText("WRAPPER_COPY_TABLE_ERROR"), SourceTable.TableName), CommonUtils.National.GetText("COMMON_APP_NAME"), false);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a source database file, checks it against TargetScheme and copies its data into
        /// TargetDb under Rules. It shows a message and returns false when the file cannot be read,
        /// the schemes differ or a table copy fails. Progress is hidden on each of these paths and
        /// after the copy.
        /// </summary>
        public static bool CopyDb(string SourceDbFileName, DataSet TargetDb, DbScheme TargetScheme, DbTableRuleCollection Rules)
        {
            XmlReader XmlReader = null;
            XPathNavigator xPathNavigator;
            DbScheme InternalDbScheme = null;
            DataSet SchemeSet = null, ChangesSet;
            Stream FileStream = null;

            WrapperMain.ShowProgress("WRAPPER_COPY_PROGRESS", null, COPY_STEPS);
            try
            {
                XPathDocument xPathDoc;
                // Positions the navigator at the document root. The stream and reader it opens are
                // closed in the finally block, whatever happens.
                DbMain.OpenXmlDb(SourceDbFileName, out FileStream, out XmlReader, out xPathDoc, out xPathNavigator);

                // The layout must be Database containing Scheme, followed by the sibling elements
                // Data and then Changes. MoveToNext only moves forward among siblings, so this
                // order is required.
                if (xPathNavigator.MoveToChild("Database", "") == false)
                {
                    throw (new SystemException("Cannot find 'Database' keyword"));
                }
                WrapperMain.AddProgress(1);
                if (xPathNavigator.MoveToChild("Scheme", "") == false)
                {
                    throw (new SystemException("Cannot find 'Scheme' keyword"));
                }
                DbMain.LoadDbScheme(xPathNavigator, ref InternalDbScheme, ref SchemeSet);
                WrapperMain.AddProgress(1);
                if (xPathNavigator.MoveToNext("Data", "") == false)
                {
                    throw (new SystemException("Cannot find 'Data' keyword"));
                }
                // Data is read into SchemeSet, the data set built from the loaded scheme, and this
                // is the set that gets copied later.
                DbMain.LoadDbData(xPathNavigator, InternalDbScheme, SchemeSet);
                WrapperMain.AddProgress(1);
                ChangesSet = InternalDbScheme.CreateDataSet(DbDataSetType.Changes);
                if ((xPathNavigator.MoveToNext("Changes", "") == false))
                {
                    throw (new SystemException("Cannot find 'Changes' keyword"));
                }
                DbMain.LoadDbChanges(xPathNavigator, ChangesSet);
                WrapperMain.AddProgress(1);

                // Applies the file's recorded changes to the loaded data, so the copy takes the
                // data with those changes in effect.
                if (DbMain.ApplyChanges(SchemeSet, ChangesSet) == false)
                {
                    throw (new SystemException("Cannot apply changes"));
                }
                WrapperMain.AddProgress(1);
            }
            catch (System.Exception ex)
            {
                // Any load failure ends here, including the SystemExceptions thrown above, with
                // its message and the file name.
                DbMessageBox.Show(string.Format(CommonUtils.National.GetText("WRAPPER_COPY_LOAD_ERROR"), ex.Message, SourceDbFileName), CommonUtils.National.GetText("COMMON_APP_NAME"), false);
                WrapperMain.HideProgress();
                return false;
            }
            finally
            {
                if (XmlReader != null)
                {
                    XmlReader.Close();
                }
                if (FileStream != null)
                {
                    FileStream.Close();
                }
            }
            // Any result other than DbSchemeDiff.Same stops before CopyDataset, so no target table
            // is touched when the schemes differ.
            if (DbMain.CompareSchemes(InternalDbScheme, TargetScheme) != DbSchemeDiff.Same)
            {
                DbMessageBox.Show(string.Format(CommonUtils.National.GetText("WRAPPER_COPY_INCOMPATIBLE"), SourceDbFileName), CommonUtils.National.GetText("COMMON_APP_NAME"), false);
                WrapperMain.HideProgress();
                return false;
            }
            WrapperMain.AddProgress(1);

            bool Result;
            Result = CopyDataset(SchemeSet, TargetDb, Rules);

            WrapperMain.HideProgress();
            return Result;
        }

        /// <summary>
        /// CopyTable copies all rows from source table to target table
        /// </summary>
        private static bool CopyTable(DbDataTable SourceTable, DbDataTable TargetTable,
                                      string[] PreservedColumns,
                                      string NoUpdateFilter,
                                      string[] PairColumns,
                                      bool AddNew, bool RemoveOld)
        {
            DataRow NewRow;
            DataRow[] RowsWithImportantChanges = null;

            // The protected set is fixed here, before any change, as the target rows matching the
            // filter. Those rows are later compared by reference and are neither deleted nor
            // overwritten.
            if (!string.IsNullOrEmpty(NoUpdateFilter))
            {
                RowsWithImportantChanges = TargetTable.Select(NoUpdateFilter);
            }

            // BeginLoadData suspends notifications, index maintenance and constraint checks until
            // EndLoadData, which every return path calls. Constraint violations can surface when
            // EndLoadData turns the checks back on.
            TargetTable.BeginLoadData();

            // Sized for the case where every target row is deleted. The array is filled from the
            // front, so the first null marks its end.
            DataRow[] delRows = new DataRow[TargetTable.Rows.Count];
            int i;

            int Counter = 0;

            //--- Delete rows
            foreach (DataRow TrgRow in TargetTable.Rows)
            {
                // Phase one deletes each target row that no source row matches on the key values.
                // Deletion waits for the next loop because deleting a newly added row removes it
                // from Rows, which would break this enumeration.
                if (TrgRow.RowState != DataRowState.Deleted && IsAllowedToCopy(TrgRow, RowsWithImportantChanges))
                {
                    string Filter = null;
                    Filter = PrepareFilter(TrgRow, TargetTable, PairColumns);
                    if (Filter == null)
                    {
                        // RejectChanges rolls back every pending change in the target table since
                        // its last AcceptChanges, not only the changes made by this call.
                        TargetTable.RejectChanges();
                        TargetTable.EndLoadData();
                        return false;
                    }

                    DataRow[] SourceRows = SourceTable.Select(Filter);
                    if (SourceRows.Length == 0)
                    {
                        delRows[Counter++] = TrgRow;
                    }
                }
            }

            for (i = 0; i < delRows.Length; i++)
            {
                if (delRows[i] == null)
                {
                    break;
                }
                delRows[i].Delete();
            }

            string FindFilter;
            DataRow[] FindRow;
            bool IsAdded;
            // Phase two: each source row either updates the target row with the same key or
            // becomes a new target row.
            foreach (DataRow SourceRow in SourceTable.Rows)
            {
                FindFilter = null;
                FindFilter = PrepareFilter(SourceRow, SourceTable, PairColumns);
                if ((FindFilter == null))
                {
                    TargetTable.RejectChanges();
                    TargetTable.EndLoadData();
                    return false;
                }

                IsAdded = false;
                // Select leaves out the rows deleted in phase one. When several rows share the
                // key, only the first match is updated.
                FindRow = TargetTable.Select(FindFilter);

                if (FindRow.Length == 0)
                {
                    NewRow = TargetTable.NewRow();
                    // __tc is set here because CopyRow only copies columns of the same name, so
                    // this is the one value carried across different column names.
                    if (TargetTable.Columns.Contains("__tc") && SourceTable.Columns.Contains("TimeCond"))
                    {
                        NewRow["__tc"] = SourceRow["TimeCond"];
                    }
                    IsAdded = true;
                }
                else
                {
                    NewRow = (DataRow)FindRow[0];
                }

                // A new row is never in the protected set, so it always passes. An existing
                // protected row is left unchanged.
                if (IsAllowedToCopy(NewRow, RowsWithImportantChanges) == true)
                {
                    // IsAdded makes CopyRow ignore PreservedColumns, so a new row gets every
                    // shared column, key columns included.
                    if (CopyRow(SourceRow, SourceTable, ref NewRow,
                        TargetTable, PreservedColumns, IsAdded) == false)
                    {
                        TargetTable.RejectChanges();
                        TargetTable.EndLoadData();
                        return false;
                    }

                    if (FindRow.Length == 0)
                    {
                        // Only rows built by NewRow are added; found rows were edited in place.
                        TargetTable.Rows.Add(NewRow);
                    }
                }
            }

            TargetTable.EndLoadData();
            return true;
        }

        /// <summary>
        /// Copies one record's values into another row of the same table: its key columns and the
        /// preserved columns keep the values of the target row.
        /// </summary>
        public static void CopyRow(DataRow SourceRow, DataRow TargetRow, string[] PreservedColumns)
        {
            DbDataTable table = (DbDataTable)TargetRow.Table;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Key columns form the range of m_PkCount columns starting at m_PkStartIndex. For
                // example, a start of 0 and a count of 2 leave columns 0 and 1 untouched, so the
                // row keeps its identity.
                if (i >= table.m_PkStartIndex && i < table.m_PkStartIndex + table.m_PkCount)
                    continue;
                string name = table.Columns[i].ColumnName;
                // Skipping columns the source lacks lets rows from tables with different layouts
                // be copied by their shared column names.
                if (table.Columns[i].ReadOnly || !SourceRow.Table.Columns.Contains(name))
                    continue;
                // A null PreservedColumns keeps no columns beyond the key and the read-only ones.
                if (PreservedColumns != null && !IsAllowedToCopy(name, PreservedColumns))
                    continue;
                TargetRow[name] = SourceRow[name];
            }
        }

        /// <summary>
        /// Copies, by name, the values of columns present in both tables. For an existing row
        /// (AddNew false) the preserved columns keep their target values, while a new row receives
        /// every shared column. Returns true on every path.
        /// </summary>
        private static bool CopyRow(DataRow SourceRow, DbDataTable SourceTable,
                               ref DataRow TargetRow, DbDataTable TargetTable,
                               string[] PreservedColumns, bool AddNew)
        {
            bool IsAccepted;

            foreach (DbDataColumn sCol in SourceTable.Columns)
            {
                if (TargetTable.Columns.Contains(sCol.ColumnName))
                {
                    IsAccepted = true;
                    if (PreservedColumns != null && AddNew == false)
                    {
                        IsAccepted = IsAllowedToCopy(sCol.ColumnName, PreservedColumns);
                    }
                    else
                    {
                        IsAccepted = true;
                    }

                    if (IsAccepted == true)
                    {
                        //-- When value is not stored in Cell, copy from source row
                        if ((!SourceRow[sCol.ColumnName].Equals(TargetRow[sCol.ColumnName])))
                        {
                            TargetRow[sCol.ColumnName] = SourceRow[sCol.ColumnName];
                        }
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Returns false when ColumnName is in the preserved list (exact, case-sensitive match) and
        /// true otherwise, including for an empty list.
        /// </summary>
        private static bool IsAllowedToCopy(string ColumnName, string[] PreservedColumns)
        {
            foreach (string PrColumn in PreservedColumns)
            {
                if (ColumnName == PrColumn)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares rows by reference against the protected rows; a null list means nothing is
        /// protected. The search is linear, one pass per call.
        /// </summary>
        private static bool IsAllowedToCopy(DataRow Row, DataRow[] NotUpdatedRows)
        {
            if (NotUpdatedRows == null)
            {
                return true;
            }

            foreach (DataRow TrgRow in NotUpdatedRows)
            {
                if (TrgRow == Row)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// PrepareFilter prepares PrimaryKey filter for SELECT statement
        /// </summary>

        private static string PrepareFilter(DataRow Row, DbDataTable Table, string[] PairColumns)
        {
            StringBuilder Filter;
            string[] PkCols = null;
            int i;

            // Without pair columns, the table's key range supplies the column names. For example,
            // m_PkStartIndex 1 and m_PkCount 2 give columns 1 and 2.
            if (PairColumns == null)
            {
                PkCols = new string[Table.m_PkCount];
                for (i = Table.m_PkStartIndex; i < (Table.m_PkCount + Table.m_PkStartIndex); i++)
                {
                    PkCols[i - Table.m_PkStartIndex] = Table.Columns[i].ToString();
                }
            }
            else
            {
                PkCols = PairColumns;
                // An empty pair-column list yields null, which CopyTable treats as failure and
                // rolls the table back.
                if (PkCols == null || PkCols.Length == 0)
                {
                    return null;
                }
            }

            Filter = new StringBuilder();
            for (i = 0; i < PkCols.Length; i++)
            {
                string Col = PkCols[i];
                Filter.Append(Col);
                Filter.Append("=");

                // String values are quoted with inner quotes doubled. Keys Id 5 and Name O'Neil
                // give the filter Id=5 AND Name='O''Neil'.
                if (Table.Columns[Col].DataType == typeof(string))
                {
                    Filter.Append("'");
                    Filter.Append(Row[Col].ToString().Replace("'", "''"));
                    Filter.Append("'");
                }
                else
                {
                    // Other types are written with ToString, so the text must be a literal that
                    // Select can parse for that column's type.
                    Filter.Append(Row[Col].ToString());
                }

                if (i < (PkCols.Length - 1))
                {
                    Filter.Append(" AND ");
                }
            }

            return Filter.ToString();
        }
    }
}
