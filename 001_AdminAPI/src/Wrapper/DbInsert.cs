/*
 * Creates one new row in a DbDataTable from caller-supplied key values and optional column fills,
 * fetching an automatic primary key when the caller omitted it. The constructor checks the key
 * count and maps fills to column indexes. It then either inserts at once or leaves a DbInsertReq
 * pending. When a pending request completes, RequestDone runs Insert and then the virtual Done,
 * which DbAccessor's nested subclass overrides to report back.
 */
using System;
using System.Data;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Wrapper
{
    public class DbInsert
    {
        private static char[] m_Sep = new char[] { ',', ';' };

        private DbInsertReq m_Request;
        public DbDataTable m_Table;
        public string m_Error;
        public DataRow m_NewRow;
        string[] m_Keys;
        bool m_NeedPk;
        DbColFill[] m_Fills;

		public DbInsert(DbDataTable table, string keys, params DbColFill[] fills)
        {
			int pk;

            m_Table = table;

            // pk becomes the number of keys the caller must give: the primary-key columns, less
            // one for an automatic key, plus one for the m_TcIndex column. For example, two key
            // columns with an automatic one and no such column give 1.
            pk = table.m_PkCount;

            if (table.m_PkAuto)
            {
                pk--;
            }
            if (table.m_TcIndex != -1)
            {
                pk++;
            }

            if (keys == null || keys.Length == 0)
            {
                if (pk != 0)
                {
                    m_Error = "Invalid pk count specified";
                    return;
                }
                m_NeedPk = table.m_PkAuto;
            }
            else
            {
                m_Keys = keys.Split(m_Sep);

                if (table.m_PkAuto)
                {
                    // With an automatic key the caller may omit it or supply it: for pk 1, "7"
                    // sets m_NeedPk so the key is fetched, "7,9" uses 9 as given, and three keys
                    // are rejected.
                    if (m_Keys.Length == pk)
                    {
                        m_NeedPk = true;
                    }
                    else if (m_Keys.Length == pk + 1)
                    {
                        m_NeedPk = false;
                    }
                    else
                    {
                        m_Error = "Invalid pk count specified";
                        return;
                    }
                }
                else if (m_Keys.Length != pk)
                {
                    m_Error = "Invalid pk count specified";
                    return;
                }
                else
                    m_NeedPk = false;
            }

			if (fills != null && fills.Length > 0)
			{
				int idx;

				// m_Fills is indexed by column position; fills naming an unknown column are
				// dropped, and a later fill for the same column replaces an earlier one.
				m_Fills = new DbColFill[table.Columns.Count];

				foreach (DbColFill fill in fills)
				{
					idx = table.Columns.IndexOf(fill.m_Column);

					if (idx >= 0 && idx < m_Fills.Length)
					{
						m_Fills[idx] = fill;
					}
				}
			}

            m_Request = new DbInsertReq(this);

            // When not connected, the row is built right away, so Finished is already true on
            // return.
            if (DbMain.m_State != DbState.Connected)
            {
                Insert();
                return;
            }

            if (m_NeedPk)
            {
                // A table with nothing loaded and no m_Con is first subscribed in key-only mode
                // and marked partly loaded before its key is read.
                if (table.m_LoadState == EDbLoadState.None && table.m_Con == null)
                {
                    DbExternal.Subscribe((int)EDbLoadState.KeyOnly, table.GetDbId());
                    table.m_LoadState = EDbLoadState.Some;
                }
                m_Request.ReadPk(m_Table);
                return;
            }

            m_Request = new DbInsertReq(this);

            m_Request.ReadColumns(table.TableName, "");

            // If the read does not finish here, the constructor returns with Finished false, and
            // RequestDone completes the insert later.
            if (m_Request.Finished)
            {
                if (m_Request.m_Error != null)
                {
                    m_Error = "Insert failed: " + m_Request.m_Error;
                    return;
                }
                Insert();
            }
        }

        public bool Finished
        {
            get
            {
                return m_NewRow != null || m_Error != null;
            }
        }

        public void Insert()
        {
            int j;
            int fill_idx;
            int pp_idx;
            DbDataColumn col;

            m_NewRow = m_Table.NewRow();

            int k = m_Table.m_PkCount;

            j = 0;
            foreach (DbBasicType type in m_Table.m_Types)
            {
                if (type.m_DbColumn.PrimaryKey)
                {
                    // When m_NeedPk, the last primary-key column takes the fetched key. With
                    // m_PkCount 2 and keys "7", the first key column parses "7" and the second is
                    // deserialized from m_Request.m_Pk, or defaulted when not connected.
                    if (j == k - 1 && m_NeedPk)
                    {
                        if (DbMain.m_State == DbState.Connected)
                        {
                            if (m_Request == null || m_Request.m_Pk == null)
                            {
                                m_Error = "Internal error";
                                return;
                            }
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(m_Request.m_Pk);
                            System.IO.BinaryReader rd = new System.IO.BinaryReader(ms);
                            type.Deserialize(rd, m_NewRow, 0, true);
                            ms.Dispose();
                        }
                        else
                        {
                            type.SetDefault(m_NewRow);
                        }
                    }
                    else
                    {
                        type.Parse(m_NewRow, m_Keys[j]);
                        j++;
                    }
                    continue;
                }

                // A fill is applied here only when the type maps to exactly one column; its slot
                // is then cleared so the pass below does not write it twice.
                if (m_Fills != null && type.m_StartIndex >= 0 && type.m_StartIndex < m_Fills.Length && m_Fills[type.m_StartIndex] != null && type.m_StartIndex == type.m_EndIndex - 1)
                {
                    m_NewRow[type.m_StartIndex] = m_Fills[type.m_StartIndex].m_Value;
                    m_Fills[type.m_StartIndex] = null;
                }
                else
                {
                    type.SetDefault(m_NewRow);
                }
            }

            if (m_Fills != null)
            {
                fill_idx = 0;
                // Fills left over overwrite whatever default their column received.
                foreach (DbColFill fill in m_Fills)
                {
                    if (fill != null)
                    {
                        m_NewRow[fill_idx] = fill.m_Value;
                    }
                    fill_idx++;
                }
            }

            // j now points at the last supplied key, which is parsed into the m_TcIndex column and
            // copied to m_TcOrigIndex.
            if (m_Table.m_TcIndex != -1)
            {
                col = m_Table.Columns[m_Table.m_TcIndex] as DbDataColumn;
                if (col.m_DbType != null)
                {
                    col.m_DbType.Parse(m_NewRow, m_Keys[j]);
                }
                m_NewRow[m_Table.m_TcOrigIndex] = m_NewRow[m_Table.m_TcIndex];
            }

            pp_idx = m_NewRow.Table.Columns.IndexOf("__pp");
            if (pp_idx >= 0)
            {
                if (m_Table.m_LoadState == EDbLoadState.Some)
                {
                    m_NewRow[pp_idx] = m_Table.m_PkCount;
                }
                else
                {
                    m_NewRow[pp_idx] = (int)EDbLoadState.None;
                }
            }

            // A row whose key already exists is discarded rather than added; because m_Error is
            // set, Finished still reports true.
            if (DbPrimaryKey.FindRow(m_NewRow, false) != null)
            {
                m_NewRow = null;
                m_Error = "Key already exists in " + m_Table.TableName;
                return;
            }

            m_Table.Rows.Add(m_NewRow);
        }

        public virtual void Done()
        {
        }

        public void RequestDone()
        {
            // Done runs on both paths, after the insert attempt or the error.
            if (m_Request.m_Error != null)
            {
                m_Error = "Insert failed: " + m_Request.m_Error;
            }
            else
            {
                Insert();
            }

            Done();
        }
    }
}
