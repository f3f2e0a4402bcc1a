/*
 * Tracks a group of database read commands and reports when they are all done. ReadRows,
 * ReadColumns and ReadPk each build a DbCmd tied to this request and either run it through
 * DbMain.ProcessCommand or queue it on the table, counting the commands that are left waiting.
 * CommandDone counts them down, keeps the first error and calls the virtual Done with the elapsed
 * time.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CommonUtils;
namespace Wrapper
{
    public class DbRequest
    {

        /// <summary>
        /// Commands handed out and not yet reported through CommandDone.
        /// </summary>
        int m_CmdCount;

        public DateTime m_StartTime;
        public byte[] m_Pk;
        public string m_Error;

        public bool Finished { get { return m_CmdCount <= 0; } }

        public DbRequest()
        {
            m_CmdCount = 0;
            m_StartTime = DateTime.Now;
        }

        public void CommandDone(string error)
        {
            m_CmdCount--;
            if (m_Error == null)
                m_Error = error;
            // The elapsed time is passed in ticks of 100 nanoseconds, e.g. 1.5 seconds gives
            // 15,000,000.
            if (m_CmdCount <= 0)
                Done(DateTime.Now.Ticks - m_StartTime.Ticks);
        }

        public virtual void Done(long time)
        {

        }

        public void ReadRows(string table_name, string keys)
        {
            // Unknown table names and fully loaded tables are skipped without a command.
            int ix = DbMain.m_ActDb.Tables.IndexOf(table_name);

            if (ix < 0)
                return;

            DbDataTable table = (DbDataTable)DbMain.m_ActDb.Tables[ix];

            if (table.m_LoadState == EDbLoadState.All)
                return;

            DbPrimaryKey pk = new DbPrimaryKey(table, keys);
            // For keys that don't cover the whole table, loaded rows are not read again. In state
            // Some, the first matching row's original __pp value is compared with the key's
            // m_PartialCount, and keys listed in m_EmptyKeys are skipped. In state Partial, a read
            // happens only when a matching row has __pp=1.
            if (pk.m_Affect != EDbPkAffect.All)
                switch (table.m_LoadState)
                {
                    case EDbLoadState.Some:
                        {
                            DataRow[] rr = table.Select(pk.m_Select, "", DataViewRowState.CurrentRows | DataViewRowState.Deleted);
                            if (rr.Length > 0 && rr[0].HasVersion(DataRowVersion.Original))
                            {
                                int pp = (byte)rr[0]["__pp", DataRowVersion.Original];
                                if (pp <= pk.m_PartialCount)
                                    return;
                            }
                            if (table.m_EmptyKeys.ContainsKey(pk.m_Def))
                                return;
                            break;
                        }
                    case EDbLoadState.Partial:
                        {
                            DataRow[] rr = table.Select(pk.m_Select + " AND __pp=1", "", DataViewRowState.CurrentRows | DataViewRowState.Deleted);
                            if (rr.Length == 0)
                                return;
                            break;
                        }
                }

            var cmd = new DbCmd(this, DbCmdType.ReadRows);
            cmd.m_Pk = pk;
            // With no connection on the table, the command is processed at once and counted only
            // if the table has a connection afterwards; with a connection, it is queued and
            // counted.
            if (table.m_Con == null)
            {
                DbMain.ProcessCommand(table, cmd);
                if (table.m_Con != null)
                    m_CmdCount++;
            }
            else
            {
                table.m_Cmds.Add(cmd);
                m_CmdCount++;
            }
        }

        public void ReadColumns(string table_name, string columns)
        {
            int ix = DbMain.m_ActDb.Tables.IndexOf(table_name);

            if (ix < 0)
                return;

            DbDataTable table = (DbDataTable)DbMain.m_ActDb.Tables[ix];

            if (table.m_LoadState == EDbLoadState.All)
                return;

            var map = new DbMap(table, columns);
            // Skipped when the map reports that none of the columns needs loading.
            if (!map.m_NeedLoad)
                return;
            var cmd = new DbCmd(this, DbCmdType.ReadColumns);
            cmd.m_Map = map;

            if (table.m_Con == null)
            {
                DbMain.ProcessCommand(table, cmd);
                if (table.m_Con != null)
                    m_CmdCount++;
            }
            else
            {
                table.m_Cmds.Add(cmd);
                m_CmdCount++;
            }

        }

        public void ReadPk(DbDataTable table)
        {
            var cmd = new DbCmd(this, DbCmdType.ReadPk);
            // Counted before dispatch and without checking the load state, unlike ReadRows and
            // ReadColumns.
            m_CmdCount++;
            if (table.m_Con == null)
                DbMain.ProcessCommand(table, cmd);
            else
                table.m_Cmds.Add(cmd);
        }

    }

  /// <summary>
  /// Pairs a column name with a value.
  /// </summary>
  public class DbColFill
  {
    public string m_Column;
    public object m_Value;

    public DbColFill (string column, object value)
    {
      m_Column = column;
      m_Value = value;
    }
  }


  public class DbExc : Exception
  {
    public DbExc (string message)
      : base (message)
    {
    }

    /// <summary>
    /// Always throws, formatting the message with string.Format.
    /// </summary>
    public static void Throw (string format, params object [] args)
    {
      throw new DbExc (string.Format (format, args));
    }

    public static void Throw (string message)
    {
      throw new DbExc (message);
    }
  }
}
