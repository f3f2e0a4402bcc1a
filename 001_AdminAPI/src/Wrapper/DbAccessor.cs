using System;
using System.Text;
using System.Data;

namespace Wrapper
{
    // Provides easy access functions to view's to retrieve and save/update data
    public class DbAccessor
    {
        /// <summary>
        /// Tracks the outstanding asynchronous database requests of one Begin/End batch and calls
        /// the done callback once both End has run and the count has dropped to zero.
        /// </summary>
        public DataRow m_LastInserted;
        public string m_LastError;

        protected DbBasicView m_View;
        protected bool m_Update;
        protected int m_ReqCount;
        protected WrapperVoidDel m_Done;
        protected WrapperDataRowDel m_OnInsert;

        private class DbAccessorInsert : DbInsert
        {
            private DbAccessor m_Accessor;
            private bool m_Output;

            /// <summary>
            /// The base constructor may finish the insert synchronously; in that case Done is never
            /// called, and InsertInt reads the result itself.
            /// </summary>
            internal DbAccessorInsert(DbAccessor accessor, DbDataTable table, string keys, bool output, DbColFill[] fill)
                : base(table, keys, fill)
            {
                m_Accessor = accessor;
                m_Output = output;
            }

            public override void Done()
            {
                if (m_Error != null)
                {
                    m_Accessor.m_LastError = m_Error;
                    if (m_Output) WrapperMain.OutDebug(WrapperOutputType.Error, m_Error);
                }
                // m_NewRow is null after a failed insert, so ReqDone then only decrements the
                // count.
                m_Accessor.ReqDone(m_NewRow);
            }
        }

        private class DbAccessorDelete : DbDelete
        {
            private DbAccessor m_Accessor;

            internal DbAccessorDelete(DbAccessor accessor, DataRow row)
                : base(row)
            {
                m_Accessor = accessor;
            }

            public override void Done()
            {
                m_Accessor.ReqDone(null);
            }
        }

        private class DbAccessorReq : DbRequest
        {
            private DbAccessor m_Accessor;

            internal DbAccessorReq(DbAccessor accessor)
            {
                m_Accessor = accessor;
            }

            public override void Done(long time)
            {
                m_Accessor.ReqDone(null);
            }
        }

        public DbAccessor(DbBasicView view)
        {
            // A view is required for any Par( or Slf( substitution; the parameterless constructor
            // leaves it null, which makes FormatParam throw on such strings.
            if (view == null) throw new SystemException("View object cannot be null");

            m_View = view;
        }


        public DbAccessor()
        {
        }

        // Returns true if a database input/output operation is being performed
        public bool IsProcessing()
        {
            return m_ReqCount > 0;
        }

        // Call to start performing database input/output operations
        public void Begin(WrapperVoidDel done, WrapperDataRowDel on_insert)
        {
            if (m_Update) throw new SystemException("Update already started");
            // A new batch must not start while requests from an earlier batch are still
            // outstanding, or their completions would be counted against the new one.
            if (m_ReqCount > 0) throw new Exception("DbAccessor is processing a request!");

            m_LastError = null;
            m_Update = true;
            m_LastInserted = null;
            m_Done = done;
            m_OnInsert = on_insert;
        }

        // Call to start performing database input/output operations
        public void Begin(WrapperVoidDel done)
        {
            Begin(done, null);
        }

        public void Begin()
        {
            Begin(null, null);
        }

        // Call when all database input/output operations were successfully generated
        // Done callback will be called when the last ReqDone call is generated
        public void End()
        {
            if (!m_Update) throw new SystemException("Update not started");

            m_Update = false;

            // If every request finished synchronously, the count is zero and the batch is
            // completed here; otherwise the last ReqDone completes it.
            if (m_ReqCount == 0 && m_Done != null)
            {
                m_Done();
            }
        }

        // Called after every read/insert operation was completed
        // Do never call explicitly
        public void ReqDone(DataRow row)
        {
            if (row != null)
            {
                m_LastInserted = row;

                if (m_OnInsert != null)
                {
                    m_OnInsert(row);
                }
            }

            m_ReqCount--;

            // The message pump switched on by the first pending request is switched off once
            // nothing is outstanding.
            if (m_ReqCount <= 0)
            {
                WrapperMain.Activate(false);
            }

            // While m_Update is still true the batch is open, so End completes it instead.
            if (m_ReqCount <= 0 && !m_Update && m_Done != null)
            {
                m_Done();
            }
        }

        // Returns table structure of the specified table by the provided name
        public DbDataTable GetTable(string tabname)
        {
            DataSet ds;

            ds = DbMain.m_ActDb;

            if (ds == null) return null;

            int i;

            i = ds.Tables.IndexOf(tabname);

            if (i < 0) return null;

            return (DbDataTable)ds.Tables[i];
        }

        // Initiates read of all rows from the table specified by the table name within data base
        // that matches the key specified by the keys string. While the action is pending
        // the message pump is activated by calling WrapperMain.Activate(true) to ensure single threaded execution
        // of database actions
        // If provided content is found that starts with Par or Slf it will be replaced (respectively)
        // with data provided by the view provider or the views internal provider
        public void ReadRows(string table_name, string keys)
        {
            if (!m_Update) throw new Exception("First call Begin function!");

            DbAccessorReq req;
            string k;

            if (WrapperMain.IsConnected)
            {
                req = new DbAccessorReq(this);
                k = FormatParam(keys);
                // A key that cannot be resolved from a provider skips the read without raising an
                // error and without counting a request.
                if (k == null) return;
                req.ReadRows(table_name, k);
                if (!req.Finished)
                {
                    // Only the first pending request switches the message pump on, so any number
                    // of overlapping requests cost a single activation.
                    if (m_ReqCount == 0)
                    {
                        WrapperMain.Activate(true);
                    }
                    m_ReqCount++;
                }
                else
                {
                    // A request that finishes immediately is never counted, so no ReqDone is
                    // expected for it.
                    if (req.m_Error != null) WrapperMain.OutDebug(WrapperOutputType.Error, req.m_Error);
                }
            }
        }

        // Initiates read of all rows from the table specified by the table name within data base
        // if column value matches column name in coulmns string. columns is a string 
        // with column name delimited columns (e.g. 'ColumnA,ColumnB,...'). columns can be obtained with DbMain.GetTableColumns.
        // While the action is pending the message pump is activated by calling WrapperMain.Activate(true) to ensure 
        // single threaded execution of database actions
        public void ReadColumns(string table_name, string columns)
        {
            if (!m_Update) throw new Exception("First call Begin function!");

            DbAccessorReq req;

            if (WrapperMain.IsConnected)
            {
                req = new DbAccessorReq(this);
                req.ReadColumns(table_name, columns);
                if (!req.Finished)
                {
                    if (m_ReqCount == 0)
                    {
                        WrapperMain.Activate(true);
                    }
                    m_ReqCount++;
                }
                else
                {
                    if (req.m_Error != null) WrapperMain.OutDebug(WrapperOutputType.Error, req.m_Error);
                }
            }
        }

        public void Insert(string table, string key, params DbColFill[] def)
        {
            InsertInt(table, key, true, def);
        }

        // Initiates an insert operation of a new row with table types defined by the table name
        // within the data base and values of every column as defined by the optional provided default values.
        // If default values are not provided by the caller a default value defined by the column type
        // is assiged. If the insert failed the m_LastError
        // variable in this class is set to a not null string. 
        // If key is null then it is expected that the table has a non primary key type as primary key
        // If provided content is found that starts with Par or Slf it will be replaced (respectively)
        // with data provided by the view provider or the views internal provider
        public void InsertNoOutput(string table, string key, params DbColFill[] def)
        {
            InsertInt(table, key, false, def);
        }

        /// <summary>
        /// Shared by Insert and InsertNoOutput; output only decides whether errors are also written
        /// to the debug output.
        /// </summary>
        private void InsertInt(string tabname, string key, bool output, params DbColFill[] def)
        {
            if (!m_Update) throw new Exception("First call Begin function!");

            DbAccessorInsert req;
            DbDataTable dt;
            string k;

            dt = GetTable(tabname);

            // An unknown table, or no loaded database at all, silently inserts nothing and leaves
            // m_LastError unset.
            if (dt == null) return;

            k = FormatParam(key);

            if (k == null) return;

            req = new DbAccessorInsert(this, dt, k, output, def);

            if (!req.Finished)
            {
                if (m_ReqCount == 0)
                {
                    WrapperMain.Activate(true);
                }
                m_ReqCount++;
                // The result of a pending insert is delivered later through DbAccessorInsert.Done,
                // which calls ReqDone.
                return;
            }

            if (output && req.m_Error != null) WrapperMain.OutDebug(WrapperOutputType.Error, req.m_Error);

            // A synchronous success reports the new row here, in the same way ReqDone does for an
            // asynchronous one.
            if (req.m_Error == null)
            {
                m_LastInserted = req.m_NewRow;

                if (m_OnInsert != null)
                {
                    m_OnInsert(m_LastInserted);
                }
            }
            else m_LastError = req.m_Error;
        }

        // Initiates delete of a row within the data base
        public void Delete(DataRow row)
        {
            if (!m_Update) throw new Exception("First call Begin function!");

            DbAccessorDelete req;

            req = new DbAccessorDelete(this, row);

            if (!req.Finished)
            {
                if (m_ReqCount == 0)
                {
                    WrapperMain.Activate(true);
                }
                m_ReqCount++;
            }
            else
            {
                if (req.m_Error != null) WrapperMain.OutDebug(WrapperOutputType.Error, req.m_Error);
            }
        }


        // Performs replacement of Par and Slf paramters of a string
        // The content within the brackets should contain the name of a provider
        // If a provider was provided but the content cannot be read, or the name does not match
        // null is returned
        public string FormatParam(string orig)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder par = new StringBuilder();
            int i;
            object p;

            if (orig == null) return null;

            // Scans for the markers; for example, with a parent provider "Id" equal to 7,
            // "Par(Id),3" becomes "7,3". Spaces inside the brackets are dropped.
            for (i = 0; i < orig.Length; i++)
            {
                // A marker must leave at least one character after the opening bracket, so a
                // marker right at the end of the string is copied as plain text.
                if (i + 4 < orig.Length)
                {
                    if (orig.IndexOf("Par(", i, 4) >= 0 || orig.IndexOf("Slf(", i, 4) >= 0)
                    {
                        bool self;
                        DbBasicView view;

                        self = orig.IndexOf("Slf(", i, 4) >= 0;

                        if (m_View == null) throw new SystemException("Provided par found in accessor without view");

                        i += 4;
                        par.Length = 0;

                        for (; i < orig.Length; i++)
                        {
                            if (orig[i] == ')') break;
                            if (orig[i] == ' ') continue;
                            par.Append(orig[i]);
                        }

                        // A marker with no closing bracket is a syntax error and throws rather
                        // than returning null.
                        if (i >= orig.Length) throw new SystemException("Bad param syntax");

                        if (!self)
                        {
                            view = m_View.GetParentView();

                            if (view == null) return null;

                            p = view.GetProvidedPar(par.ToString());

                            if (p == null) return null;
                        }
                        else
                        {
                            p = m_View.GetProvidedPar(par.ToString());

                            if (p == null) return null;
                        }

                        sb.Append(p.ToString());
                        // The loop increment steps past the closing bracket, so the bracket itself
                        // is never copied.
                        continue;
                    }
                }
                sb.Append(orig[i]);
            }

            return sb.ToString();

        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any embedded quote, so it's becomes 'it''s'.
        /// A null argument throws.
        /// </summary>
        public static string FormatSelectString(string orig)
        {
            int i;
            StringBuilder outp = new StringBuilder();

            outp.Append('\'');

            for (i = 0; i < orig.Length; i++)
            {
                if (orig[i] == '\'') outp.Append('\'');
                outp.Append(orig[i]);
            }

            outp.Append('\'');

            return outp.ToString();
        }

        public DbEnum GetEnumByName(string name)
        {
            return DbMain.GetEnumByName(name);
        }

        public DbBitField GetBitFieldByName(string name)
        {
            return DbMain.GetBitFieldByName(name);
        }

    }
}
