/*
 * Presents MSGBT_CHAN channels joined with their MSGBT_LL_TCPSRV rows as one flat editable table,
 * one row per channel that has a TCP server row whose Head_ChanId equals the channel Id. Fill
 * copies the source tables into m_Table, updating rows that already exist, adding new ones and
 * then dropping rows whose channel has disappeared. While Fill runs, m_Fill is set so that the
 * RowChanged handler does not write the copied values back. Outside Fill, an edit to a row in
 * m_Table is written back to the first matching channel row and its first TCP server row. Timed is
 * always the negation of Cfg_Flags_NOT_TIMED in both directions. The data view is built only when
 * both source tables exist, and TablesChanged refills the table after the base handling.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Net.Msgb
{
	public class NetSvcMsgbPar : DbNeededPar
	{
        /// <summary>
        /// Backing table of the data view, with the columns Id, Port, Auth, Timed and PollTout.
        /// </summary>
        DbDataTable m_Table;

        DbDataTable m_MsgbtChan;
        DbDataTable m_MsgbtLLTcpSrv;

        /// <summary>
        /// True only while Fill is copying source rows into m_Table.
        /// </summary>
        bool m_Fill = false;
      
		public NetSvcMsgbPar(DbBasicView view) : base(view)
		{            
            AddTab("MSGBT_CHAN", new String[] { "LlId","Cfg_LLType","Cfg_PollTout","Cfg_AuthServerMode","Cfg_AuthClientMode",
                "Cfg_Flags_NOT_TIMED"});
            AddTab("MSGBT_LL_TCPSRV", new String[] { "Head_Id", "Cfg_Port", "Head_ChanId" });

            m_Table = new DbDataTable();
            m_Table.Columns.Add("Id", typeof(decimal));
            m_Table.Columns.Add("Port", typeof(decimal));
            m_Table.Columns.Add("Auth", typeof(bool));
            m_Table.Columns.Add("Timed", typeof(bool));
            m_Table.Columns.Add("PollTout", typeof(decimal));
            m_Table.RowChanged += new DataRowChangeEventHandler(m_Table_RowChanged);

            m_MsgbtChan = GetTable("MSGBT_CHAN");
            m_MsgbtLLTcpSrv = GetTable("MSGBT_LL_TCPSRV");
            // Without both source tables, no data view is created.
            if (m_MsgbtChan == null || m_MsgbtLLTcpSrv == null)
            {
                return;
            }
          
            
            SetDataView();
		}

        void m_Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Rows written by Fill are skipped here; otherwise, each copied value would be written
            // straight back into the source tables.
            if (!m_Fill && e.Row != null)
            {
                // The view's events are taken down while the source rows are written and set up
                // again in finally, even when a write throws.
                DisposeEvents();
                try
                {
                // The filter is built from the edited row's Id, for example "Id=7"; only the first
                // match is used.
                DataRow[] chans = m_MsgbtChan.Select(String.Format("Id={0}", e.Row["Id"]), null, DataViewRowState.CurrentRows);
                if (chans.Length > 0)
                {
                    DataRow chan_row = chans[0];

                    DataRow[] tcps = m_MsgbtLLTcpSrv.Select("Head_ChanId="+chan_row["Id"].ToString(), null, DataViewRowState.CurrentRows);
                    if (tcps.Length > 0)
                    {
                        tcps[0]["Cfg_Port"] = e.Row["Port"];
                        chan_row["Cfg_Flags_AUTH_PEER_REQ"] = e.Row["Auth"];
                        // The grid shows "timed", but the source stores the opposite flag, so the
                        // value is inverted on write.
                        chan_row["Cfg_Flags_NOT_TIMED"] = !(bool)e.Row["Timed"];
                        chan_row["Cfg_PollTout"] = e.Row["PollTout"];
                    }
                }
                }
                finally
                {
                    SetEvents();
                }
            }
        }

        public override void TablesChanged(DbNeededPar.ChangedEvent ch_event)
        {
            base.TablesChanged(ch_event);
            Fill(); 
        }

        void Fill()
        {
            m_Fill = true;
            // An empty filter selects every current channel row.
            DataRow[] chans = m_MsgbtChan.Select("", null, DataViewRowState.CurrentRows);
            foreach (DataRow row in chans)
            {
                // Existing rows are updated in place rather than recreated, which keeps the view's
                // rows the same objects across refills.
                DataRow[] found_rows = m_Table.Select("Id=" + row["Id"].ToString(), null, DataViewRowState.CurrentRows);
                if (found_rows.Length == 0)
                {
                    CreateRow(row);
                }
                else
                {
                    SetRow(found_rows[0], row);
                }
            }
            // Runs after all adds and updates, so it sees the final set of rows.
            RemoveZombies();
            m_Fill = false;
        }

        void CreateRow(DataRow orig_row)
        {
            // A channel without a TCP server row gets no row in m_Table.
            DataRow[] tcps = m_MsgbtLLTcpSrv.Select("Head_ChanId=" + orig_row["Id"].ToString(), null, DataViewRowState.CurrentRows);
            if (tcps.Length > 0)
            {
                m_Table.Rows.Add(new object[] { orig_row["Id"],
												  tcps[0]["Cfg_Port"],
												  orig_row["Cfg_Flags_AUTH_PEER_REQ"],
												  !(bool)orig_row["Cfg_Flags_NOT_TIMED"],
												  orig_row["Cfg_PollTout"],
											   });
            }
        }

        void SetRow(DataRow row, DataRow orig_row)
        {
            DataRow[] tcps = m_MsgbtLLTcpSrv.Select("Head_ChanId=" + orig_row["Id"].ToString(), null, DataViewRowState.CurrentRows);
            // If the TCP server row is gone, the row keeps its previous values; RemoveZombies
            // drops it only when the channel itself is missing.
            if (tcps.Length > 0)
            {
                row["Port"] = tcps[0]["Cfg_Port"];
                row["Auth"] = orig_row["Cfg_Flags_AUTH_PEER_REQ"];
                row["Timed"] = !(bool)orig_row["Cfg_Flags_NOT_TIMED"];
                row["PollTout"] = orig_row["Cfg_PollTout"];
            }
        }

        void RemoveZombies()
        {
            // The loop walks backwards, so removing a row does not shift the rows still to be
            // checked.
            for (int i = m_Table.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row_del = m_Table.Rows[i];
                // For example, if channel 7 is deleted from MSGBT_CHAN, the row with Id 7 is
                // removed here.
                DataRow[] found_rows = m_MsgbtChan.Select(String.Format("Id={0}", (decimal)row_del["Id"]));
                if (found_rows.Length == 0)
                {
                    m_Table.Rows.Remove(row_del);
                }
            }
        }

        protected override void SetDataView()
		{
			if(m_MsgbtChan == null || m_MsgbtLLTcpSrv == null)
			{
				return;
			}
            // SetEvents runs before Fill, so the first fill happens with events attached; m_Fill
            // keeps those writes from going back to the source.
            m_DataView = new DataView(m_Table, null, null, DataViewRowState.CurrentRows);
			SetEvents();
            Fill();
		}
	}
}
