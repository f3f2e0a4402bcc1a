/*
 * Picks out GSM-stack ports on a UMTS_SIERRA board whose names start with the localized GSM
 * prefix, and passes each one to NameByPhys, then calls the caller's callback. Rename requests the
 * data and registers CacheDone as the callback, CacheDone builds the queue, and RegenItemDone
 * works through it.
 */
using System;
using System.Collections.Generic;
using Wrapper;
using AdminAPI.CC.Add;
using System.Data;

namespace BraviLor
{
    public class RenameOldUmtsPorts
    {
        private WrapperVoidDel m_Done;
        /// <summary>
        /// Port ids still waiting for NameByPhys, taken from the front.
        /// </summary>
        private List<decimal> m_RegenList = new List<decimal>();
        private DbAccessor m_Accessor;
        private CCAddDbPort m_AddDbPort;
        private NsPortNameDep m_PortNameDep;

        public void Rename(WrapperVoidDel done)
        {
            m_PortNameDep = new NsPortNameDep();
            m_Accessor = new DbAccessor();
            m_AddDbPort = new CCAddDbPort(m_Accessor);
            m_Done = done;

            // CacheDone reads CCT_PORTS and uses the cached board tables, so both requests are
            // made between Begin and End.
            m_Accessor.Begin(CacheDone);

            m_Accessor.ReadColumns("CCT_PORTS", "Name,StackId");

            m_PortNameDep.CacheTables(m_Accessor);

            m_Accessor.End();
        }

        private void CacheDone()
        {
            DataTable portsTable = m_Accessor.GetTable("CCT_PORTS");

            if (portsTable != null)
            {
                DataRow[] gsmPortRows = portsTable.Select("StackId='GSM'");

                foreach (DataRow gsmPortRow in gsmPortRows)
                {
                    DataRow topRow = null;
                    DataRow board = m_PortNameDep.GetBoard(m_Accessor, (decimal)gsmPortRow["Id"], out topRow);

                    if (board != null && board["Type"].ToString() == "UMTS_SIERRA")
                    {
                        if (gsmPortRow["Name"].ToString().StartsWith(CommonUtils.National.GetText("COMMON_PS_GSM")))
                        {
                            m_RegenList.Add((decimal)gsmPortRow["Id"]);
                        }
                    }
                }
            }

            // With nothing queued, the callback runs straight away.
            if (m_RegenList.Count == 0)
            {
                Done();
            }
            else
            {
                RegenItemDone();
            }
        }

        private void RegenItemDone()
        {
            if (m_RegenList.Count > 0)
            {
                decimal passId = m_RegenList[0];
                // Remove drops the first match, which is index 0.
                m_RegenList.Remove(passId);
                // Passing RegenItemDone as the completion callback means the next port starts only
                // after this one finishes.
                m_AddDbPort.NameByPhys(passId, true, RegenItemDone);
            }
            else
            {
                Done();
            }
        }

        private void Done()
        {
            // A null callback is allowed and skipped.
            if (m_Done != null)
                m_Done();
        }
    }
}
