/*
 * Sets up NS-specific hooks at startup and decides whether the first hardware wizard must run.
 * Init registers a port-name dependency, the network-interface resolver class and two XML default
 * resources. CheckHwWizard queues a read of the rack and board tables with ReadDone as the
 * callback. ReadDone compares the single detected rack MAC with the configured ones. It then
 * either hands over to CCWizardChecker or opens WizardFirst through a one-shot timer. m_Accessor
 * and m_Timer are static state shared between these steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI;
using BraviLor.Properties;

namespace BraviLor
{
    public static class NsMain
    {
        #region Reliability group
        /// <summary>
        /// Holds the accessor from CheckHwWizard until ReadDone reads its tables. A second
        /// CheckHwWizard call replaces it.
        /// </summary>
        private static DbAccessor m_Accessor;
        #endregion

        #region Timer (Reliability group)
        private static System.Windows.Forms.Timer m_Timer;
        #endregion

        public static void Init()
        {
            NsPortNameDep dep=new NsPortNameDep();
            AdminAPI.CC.Add.CCAddDbPort.SetPortNameDep(dep);                    // Call NS specific code to resolve LAN<-->VOIP locking

            AdminAPI.Net.ParNetInterfaces.RegisterClass(typeof(ParNsNetItfs));

            DbXmlExecutor.AddResource("NsSnmpDefaults",BraviLor.Properties.Resources.NsSnmpDefaults); 
            DbXmlExecutor.AddResource("NsStorageDefaults", BraviLor.Properties.Resources.NsStorageDefaults); 
        }

        public static void CheckHwWizard()
        {
            m_Accessor=new DbAccessor();
            // ReadDone is registered as the callback, and the reads are queued between Begin and
            // End.
            m_Accessor.Begin(new WrapperVoidDel(ReadDone));
            m_Accessor.ReadColumns("NS_BOARD_CFG","Key_Rack,Key_Case,Key_Board,Type,Subtype");
            m_Accessor.ReadColumns("NS_BOARD_DET","Key_Rack,Key_Case,Key_Board,Type,Subtype");
            m_Accessor.ReadColumns("NS_RACK_DET","MacAddr");
            m_Accessor.ReadColumns("NS_RACK_CFG","MacAddr");
            m_Accessor.End();
        }

        public static void ReadDone()
        {
            int iPos;
            byte[] mac1,mac2;
            int iLen;
            DataTable tableCfg,tableDet;
            DataTable tableBoardCfg,tableBoardDet;
            tableCfg=m_Accessor.GetTable("NS_RACK_CFG");
            tableDet=m_Accessor.GetTable("NS_RACK_DET");
            tableBoardCfg=m_Accessor.GetTable("NS_BOARD_CFG");
            tableBoardDet=m_Accessor.GetTable("NS_BOARD_DET");
            // A missing table, or a detected rack count other than one, skips the MAC check and
            // goes straight to the CC wizard check.
            if(tableCfg==null || tableDet==null || tableBoardCfg==null || tableBoardDet==null)
            {
                CCWizardChecker.CheckCCWizard();
                return;
            }
            if(tableDet.Rows.Count!=1)
            {
                CCWizardChecker.CheckCCWizard();
                return;
            }
            bool bGo;
            bGo=true;
            mac2=(byte[])tableDet.Rows[0]["MacAddr"];
            foreach(DataRow rowCfg in tableCfg.Rows)
            {
                // Deleted rows are skipped, since reading a deleted row's current values throws.
                if(rowCfg.RowState!=DataRowState.Deleted && rowCfg.RowState!=DataRowState.Detached)
                {
                    mac1=(byte[])rowCfg["MacAddr"];
                    if(mac1.Length==mac2.Length)
                    {
                        if(mac1.Length>6)
                        {
                            // Defensive coding comparing first 6 bytes only, array not expected to be bigger
                            iLen=6;
                        }
                        else
                        {
                            iLen=mac1.Length;
                        }
                        // Example: two 6-byte MACs equal at every position end the loop with iPos
                        // 6, which equals iLen, so they match. A difference at index 2 breaks with
                        // iPos 2 and the next row is tried. Arrays of different length never
                        // match, and two empty arrays count as a match.
                        for(iPos=0;iPos<iLen;iPos++)
                        {
                            if(mac1[iPos]!=mac2[iPos])
                            {
                                break;
                            }
                        }
                        if(iPos==iLen)
                        {
                            bGo=false;
                            break;
                        }
                    }
                }
            }

            // bGo stays true only when no configured rack has the detected MAC.
            if(bGo)
            {
                // The wizard is opened from a timer tick on the message loop rather than from
                // inside ReadDone. The 10 ms interval is just a short delay.
                m_Timer=new System.Windows.Forms.Timer();
                m_Timer.Tick+=new EventHandler(m_Timer_Tick);
                m_Timer.Interval=10;
                m_Timer.Enabled=true;
            }
            else
            {
                CCWizardChecker.CheckCCWizard();
            }
        }

        private static void m_Timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before ShowDialog, because the modal loop keeps processing
            // ticks and would open the wizard again.
            m_Timer.Enabled=false;
            m_Timer=null;

            WizardFirst fm=new WizardFirst();
            fm.ShowDialog();
        }

    }
}
