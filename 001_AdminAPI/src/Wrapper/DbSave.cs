/*
 * Writes the pending changes of DbMain.m_ActDb in one transaction through asynchronous DbExternal
 * calls, driven by the state machine in DbSave. Each call returns a reference number. Each
 * ProcessEvent call handles one completion by matching DbExternal.m_Ref against the stored
 * references and reading m_Error and m_Tran. Once the transaction starts, up to MAX_CMD row
 * requests built by DbSaveItem are in flight, one per slot of m_Refs, and each completion refills
 * its slot. When rows and slots run out the transaction is ended; on success, time conditions are
 * synced and the dataset accepts its changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;

namespace Wrapper
{
    public class DbCmd
    {
        public DbCmdType m_Type;
        public DbPrimaryKey m_Pk;
        public DbRequest m_Request;
        public DbMap m_Map;
        public List<byte[]> m_NotifyList;   // notify set when SET subscr=include or SET subscr=exclude

        public DbCmd(DbRequest req, DbCmdType type) 
        {
            m_Request = req; 
            m_Type = type; 
        }
    }

    public class DbCon
    {
        public int m_ActWrapRef;
        public DbConState m_State;
        public DbCmd m_Cmd;
    }

    public class DbSaveItem
    {
        public DbSaveAction m_Action;
        public byte[] m_Key;
        public byte[] m_Rec;
        public int[] m_Orders;
        public int m_TableId;
        public int m_Timecond;  // - 1 - no timecond, 0 means the timecond should be 0
        public bool m_SetTc;    // true if the timecond in orig and cur should be set if success

        /// <summary>
        /// Turns a changed row into one request. Unchanged rows give null, and Added rows an insert
        /// of the whole serialized row. Deleted rows give a delete by key. Modified rows give an
        /// update of their changed non-key columns only, or null when nothing serializes.
        /// </summary>
        public static DbSaveItem Create(DataRow row)
        {
            if (row.RowState == DataRowState.Unchanged)
                return null;

            DbSaveItem ret = new DbSaveItem();
            DbDataTable table = (DbDataTable)row.Table;
            ret.m_SetTc = false;
            ret.m_TableId = table.m_DbTable.Id;
            ret.m_Timecond = -1;

            switch (row.RowState)
            {
                case DataRowState.Added:
                    ret.m_Action = DbSaveAction.Insert;
                    ret.m_Rec = DbMain.Serialize(row, null);
                    // m_SetTc asks the caller to copy the current time condition into the original
                    // one once the save succeeds.
                    if (table.m_TcIndex != -1 && !row[table.m_TcIndex].Equals(row[table.m_TcOrigIndex]))
                        ret.m_SetTc = true;
                    break;

                case DataRowState.Deleted:
                    ret.m_Action = DbSaveAction.Delete;
                    // Current values of a Deleted row cannot be read, so the deletion is undone to
                    // read the original key and time condition, then repeated. Delete on the
                    // restored row keeps it in Rows, so the caller's row index stays valid.
                    row.RejectChanges();
                    ret.m_Key = DbPrimaryKey.SerializeKey(row);
                    // The time condition column must hold a boxed decimal, or the unboxing cast
                    // throws.
                    if(table.m_TcOrigIndex != -1)
                        ret.m_Timecond = (int)((decimal)row[table.m_TcOrigIndex]);
                    row.Delete();
                    break;

                case DataRowState.Modified:
                    ret.m_Action = DbSaveAction.Update;
                    // The key comes from current values, while the time condition sent is the
                    // original one.
                    ret.m_Key = DbPrimaryKey.SerializeKey(row);
                    // The map marks non-key types whose values changed, so m_Rec and m_Orders
                    // cover only those columns, in m_Types order.
                    DbMap map = new DbMap(row, true);
                    ret.m_Rec = DbMain.Serialize(row, map.m_Ids);
                    if (ret.m_Rec != null && ret.m_Rec.Length > 0)
                    {
                        if (table.m_TcOrigIndex != -1)
                            ret.m_Timecond = (int)((decimal)(row[table.m_TcOrigIndex]));
                        ret.m_Orders = map.m_Orders;
                        if (table.m_TcIndex != -1 && !row[table.m_TcIndex].Equals(row[table.m_TcOrigIndex]))
                            ret.m_SetTc = true;
                    }
                    else
                        ret = null;
                    break;
            }

            return ret;
        }

        // returns connection reference number
        public int SendReq(int tran)
        {
            // Sends the request inside transaction tran and returns DbExternal's reference, which
            // ProcessEvent uses to match the completion. An unknown action sends nothing and
            // returns 0.
            switch (m_Action)
            {
                case DbSaveAction.Insert:
                    return DbExternal.Insert(-1, tran, m_TableId, m_Rec);

                case DbSaveAction.Delete:
                    return DbExternal.Delete(-1, tran, m_TableId, m_Timecond, m_Key);

                case DbSaveAction.Update:
                    return DbExternal.Update(-1, tran, m_TableId, m_Timecond, m_Key, m_Orders, m_Rec);
            }
            return 0;
        }
    }

    public class DbSave
    {
        /// <summary>
        /// Maximum number of row requests in flight at once; also the size of m_Refs.
        /// </summary>
        public const int MAX_CMD = 10;

        public DbSaveState m_State;
        public string m_Error;  // error message
        public int m_Tran;      // transaction number
        public List<DataRow> m_SetTc;   // list of data rows with orig_timecond ! -1 == must set session (orig=cur)

        //actual position in dataset
        public int m_ActTab;    //actual table in set
        public int m_ActRow;    //actual row in table

        /// <summary>
        /// Reference of the pending call in each command slot, or -1 when the slot is free. Slot 0
        /// also holds the BeginTran and EndTran references.
        /// </summary>
        public int[] m_Refs;
        public ProgressBar m_ProgressBar;
        public WrapperVoidDel m_Done;

        public bool Finished
        {
            get
            {
                return m_State == DbSaveState.Finished;
            }
        }

        public DbSave(WrapperVoidDel done, ProgressBar bar)
        {
            m_ProgressBar = bar;
            // The bar is dereferenced here without a check, so it must not be null when
            // constructing.
            m_ProgressBar.Value = 0;
            m_Done = done;

            // With no active dataset or no changes, the save finishes at once, without a
            // transaction and without calling done.
            if (DbMain.m_ActDb == null || !DbMain.m_ActDb.HasChanges())
            {
                m_State = DbSaveState.Finished;
                return;
            }

            m_Tran = -1;
            m_SetTc = new List<DataRow>();
            m_Refs = new int[MAX_CMD];
            // The transaction id is unknown until BeginTran completes, so only the call's
            // reference is kept; ProcessEvent later reads the id.
            m_Refs[0] = DbExternal.BeginTran(-1);
            m_State = DbSaveState.BeginTran;
        }

        public void Finish()
        {
            // Ends a transaction that is still open, which happens on error paths, then marks the
            // save finished and calls done.
            if (m_Tran != -1)
            {
                DbExternal.EndTran(-1, m_Tran, true);
                m_Tran = -1;
            }

            m_State = DbSaveState.Finished;

            if(m_Done != null)
                m_Done();
        }

        public bool SendCommand(int index)
        {
            DbSaveItem item;
            DataRow row;
            DbDataTable table;

            // Resumes the scan at m_ActTab and m_ActRow, skipping rows that yield no request,
            // sends the next request into slot index and returns true. Once every table is scanned
            // it switches to WaitCommands and returns false, leaving the slot free.
            while (m_ActTab < DbMain.m_ActDb.Tables.Count)
            {
                table = (DbDataTable)DbMain.m_ActDb.Tables[m_ActTab];
                while (m_ActRow < table.Rows.Count)
                {
                    row = table.Rows[m_ActRow++];
                    item = DbSaveItem.Create(row);
                    if (item != null)
                    {
                        if (item.m_SetTc)
                            m_SetTc.Add(row);

                        m_Refs[index] = item.SendReq(m_Tran);
                        return true;
                    }
                }
                m_ActRow = 0;
                m_ActTab++;
            }

            m_State = DbSaveState.WaitCommands;
            return false;
        }

        public void ProcessEvent()
        {
            StringBuilder strm;
            int i;
            DbDataTable table;

            switch (m_State)
            {
                case DbSaveState.BeginTran:
                    // Completions of other references are ignored until BeginTran's own completion
                    // arrives.
                    if (DbExternal.m_Ref != m_Refs[0])
                        break;

                    if (DbExternal.m_Error != null)
                    {
                        m_Error = "BeginTran failed: " + DbExternal.m_Error;
                        Finish();
                        return;
                    }

                    m_Tran = DbExternal.m_Tran;

                    // Counts changed rows to size the progress bar, including Modified rows that
                    // may produce no request.
                    int total = 0;
                    strm = new StringBuilder(1000);
                    foreach (DbDataTable t in DbMain.m_ActDb.Tables)
                    {
                        foreach (DataRow r in t.Rows)
                        {
                            if (r.RowState != DataRowState.Unchanged)
                                total++;
                        }
                    }

                    m_State = DbSaveState.Send;
                    m_ActTab = 0;
                    m_ActRow = 0;
                    if (m_ProgressBar != null)
                    {
                        m_ProgressBar.Maximum = total;
                        m_ProgressBar.Value = 0;
                    }

                    // All slots are freed, then filled in order until MAX_CMD requests are out or
                    // the rows run out. If the rows run out, SendCommand has already set
                    // WaitCommands; otherwise the state stays Send and the default branch refills
                    // slots as they complete.
                    for (i = 0; i < MAX_CMD; i++)
                        m_Refs[i] = -1;

                    for (i = 0; i < MAX_CMD; i++)
                    {
                        if (!SendCommand(i))
                            break;
                    }

                    // nothing was sent
                    if (i == 0 && m_State == DbSaveState.WaitCommands)
                    {
                        // No row produced a request, so the transaction is ended at once and its
                        // completion is awaited in the EndTran state.
                        m_Refs[0] = DbExternal.EndTran(-1, m_Tran, true);
                        m_Tran = -1;
                        m_State = DbSaveState.EndTran;
                    }
                    break;

                case DbSaveState.EndTran:
                    // Only EndTran's own completion is handled here; its reference sits in slot 0.
                    if (m_Refs[0] != DbExternal.m_Ref)
                        break;

                    if (m_Error == null && DbExternal.m_Error != null)
                        m_Error = "EndTran failed: " + DbExternal.m_Error;
                    else //everything is ok
                    {
                        // On success, each remembered row gets its original time condition set to
                        // the current one. The column is read-only and is unlocked just for the
                        // copy. AcceptChanges then marks the whole dataset unchanged.
                        foreach (DataRow r in m_SetTc)
                        {
                            table = (DbDataTable)r.Table;
                            table.Columns[table.m_TcOrigIndex].ReadOnly = false;
                            r[table.m_TcOrigIndex] = r[table.m_TcIndex];
                            table.Columns[table.m_TcOrigIndex].ReadOnly = true;
                        }
                        DbMain.m_ActDb.AcceptChanges();
                    }

                    Finish();
                    break;

                case DbSaveState.WaitCommands:
                    // An error reported while commands drain ends the save through Finish, which
                    // also ends the open transaction.
                    if (m_Error == null && DbExternal.m_Error != null)
                    {
                        m_Error = "Command failed: " + DbExternal.m_Error;
                        Finish();
                        break;
                    }

                    bool wait = true;

                    // Frees the slot whose reference completed and advances the progress bar. wait
                    // stays true only if no other slot still holds a pending reference.
                    for (i = 0; i < MAX_CMD; i++)
                    {
                        if (m_Refs[i] == DbExternal.m_Ref)
                        {
                            m_Refs[i] = -1;
                            if (m_ProgressBar != null && m_ProgressBar.Value < m_ProgressBar.Maximum)
                                m_ProgressBar.Value++;
                            if (!wait)
                                break;
                            continue;
                        }
                        else if (m_Refs[i] != -1)
                            wait = false;
                    }

                    if (wait)
                    {
                        if (m_Error == null)
                        {
                            // Every command is done and no error was recorded, so the transaction
                            // is ended and the state moves to EndTran.
                            m_Refs[0] = DbExternal.EndTran(-1, m_Tran, false);
                            m_Tran = -1;
                            m_State = DbSaveState.EndTran;
                        }
                        else
                            Finish();
                    }
                    break;

                case DbSaveState.Finished:
                    break;

                // Handles the Send state. An error ends the save; otherwise the completed slot is
                // freed and refilled with the next row's request, which may switch the state to
                // WaitCommands.
                default:
                    if (m_Error == null && DbExternal.m_Error != null)
                    {
                        m_Error = "Command failed: " + DbExternal.m_Error;
                        Finish();
                        break;
                    }
                    for (i = 0; i < MAX_CMD; i++)
                    {
                        if (m_Refs[i] == DbExternal.m_Ref)
                        {
                            m_Refs[i] = -1;
                            if (m_ProgressBar != null && m_ProgressBar.Value < m_ProgressBar.Maximum)
                                m_ProgressBar.Value++;
                            SendCommand(i);
                        }
                    }
                    break;
            }
        }
    }
}
