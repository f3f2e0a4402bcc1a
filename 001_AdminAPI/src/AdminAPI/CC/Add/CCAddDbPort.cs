/*
 * Creates, names and deletes call-control ports in the database and edits related property rows.
 * Insert and delete run named DbXmlExecutor scripts and report back through callbacks kept in
 * instance fields. Naming reads the port, DSS1 and SIP user-agent tables in one DbAccessor batch,
 * then builds a display name for one port from its stack type and an optional address. A static
 * PortNameDep, shared by all instances, can add tables to that batch and supply the address. Each
 * operation keeps its arguments in fields until its callback runs, so starting it again before
 * then overwrites them.
 */
using System;
using CommonUtils;
using Wrapper;
using System.Data;

namespace AdminAPI.CC.Add
{
    public class InsertPortsAttr
    {
        /// <summary>
        /// Both flags default to false. InsertPort uses a fresh instance when none is passed and
        /// forwards both flags to the insert script.
        /// </summary>
        public bool BriMpt;
        public bool BriNt;
    }

    public class CCAddDbPort
    {
        public delegate void InsertPortDone(decimal virt_addr);

        private DbAccessor m_Accessor;
        private InsertPortDone m_InsertPortDone;
        /// <summary>
        /// Static, so one dependency set through SetPortNameDep serves every instance. While it is
        /// null, names are built without an address.
        /// </summary>
        static private PortNameDep m_PortNameDep;

        /// <summary>
        /// Arguments of the pending NameByPhys call, which NameByPhysDone reads back once the batch
        /// read completes.
        /// </summary>
        private decimal m_NameByPhysVirt;
        private bool m_NameByPhysForce;
        private WrapperVoidDel m_NameByPhysDone;

        private WrapperVoidDel m_DeletePortDone;
        private decimal m_DeletePortId;

        public CCAddDbPort(DbAccessor accessor)
        {
            m_Accessor = accessor; 
        }

        /// <summary>
        /// Writes sp into SpStationId of the CCT_PROPERTIES row whose Id equals prop. Does nothing
        /// if that table is not loaded or no row matches.
        /// </summary>
        public void SetSpToProp(decimal sp, decimal prop)
        {
            DataRow[] rows;
            DbDataTable tab = m_Accessor.GetTable("CCT_PROPERTIES");
            if(tab != null)
            {
                rows = tab.Select("Id=" + prop);
                if(rows != null && rows.Length > 0)
                {
                    rows[0]["SpStationId"] = sp;
                    rows[0].EndEdit();
                }
            }
        }

        /// <summary>
        /// Returns the Id of the first row of each SIP profile table, or 0 for a table that is not
        /// loaded or is empty.
        /// </summary>
        public void GetTrpTrn(out decimal trn, out decimal trp)
        {
            DbDataTable tab = m_Accessor.GetTable("SIP_TRN_PROFILES");
            if(tab != null && tab.Rows.Count > 0)
                trn = (decimal)tab.Rows[0]["Id"];
            else
                trn = 0;

            tab = m_Accessor.GetTable("SIP_TRP_PROFILES");
            if (tab != null && tab.Rows.Count > 0)
                trp = (decimal)tab.Rows[0]["Id"];
            else
                trp = 0;
        }

        public void InsertPort(string name, string port_type, AdminAPI.CC.Common.StackType stack, InsertPortsAttr attr, InsertPortDone done)
        {
            m_InsertPortDone = done;

            if (attr == null)
                attr = new InsertPortsAttr();

            DbXmlExecutor.Execute("InsertPort", new DbXmlTaskDone(InsertPortXmlDone), name, port_type, stack.ToString(), attr.BriMpt, attr.BriNt);
        }

        private void InsertPortXmlDone(DbXmlTask task)
        {
            if (task == null) 
                return;

            // The callback fires only when the task exists and has set VirtAddr; otherwise the
            // caller is never notified.
            object vadr = task.GetVar("VirtAddr", false);
            if(vadr != null)
            {
                if(m_InsertPortDone != null)
                    m_InsertPortDone((decimal)vadr);
            }
        }

       static public void SetPortNameDep(PortNameDep dep)
        {
            m_PortNameDep = dep;
        }

        public void NameByPhys(decimal virt_addr, bool force, WrapperVoidDel done)
        {
            m_NameByPhysVirt = virt_addr;
            m_NameByPhysDone = done;
            m_NameByPhysForce = force;

            // NameByPhysDone runs only after End completes the batch, so every read below is
            // available to it, including reads added by the dependency.
            m_Accessor.Begin(new WrapperVoidDel(NameByPhysDone));
            m_Accessor.ReadColumns("CCT_PORTS", "Name,StackId,Pars_FlagsValues_PORT_GENERATED_NAME,FlagsValues_PORT_GENERATED_NAME");
            m_Accessor.ReadColumns("REST_PORTS", "Name,StackId,Pars_FlagsValues_PORT_GENERATED_NAME,FlagsValues_PORT_GENERATED_NAME");
            m_Accessor.ReadColumns("DSS1T_CFG", "Bri,Port,DlCfg_ConfigFlags_Itf");
            m_Accessor.ReadColumns("SIP_USER_AGENTS", "Type");
            if (m_PortNameDep != null)
                m_PortNameDep.CacheTables(m_Accessor);

            m_Accessor.End();
        }

        /// <summary>
        /// Every exit path calls the stored callback, so the caller is notified whether or not a
        /// name was written.
        /// </summary>
        private void NameByPhysDone()
        {
            DbDataTable tab_ccp = m_Accessor.GetTable("CCT_PORTS");
            DbDataTable tab_restp = m_Accessor.GetTable("REST_PORTS");
            if (tab_ccp == null || tab_restp == null)
            {
                if (m_NameByPhysDone != null)
                    m_NameByPhysDone();
                return;
            }

            DataRow[] rows;
            string mf, stack;

            mf = null;
            // The port is looked up first in CCT_PORTS, then in REST_PORTS. The two tables name
            // their generated-name flag column differently, and mf records which column applies.
            rows = tab_ccp.Select("Id=" + m_NameByPhysVirt.ToString());
            if (rows == null || rows.Length <= 0)
            {
                rows = tab_restp.Select("Id=" + m_NameByPhysVirt.ToString());
                if (rows == null || rows.Length <= 0)
                {
                    if (m_NameByPhysDone != null)
                        m_NameByPhysDone();
                    return;
                }
                mf = "FlagsValues_PORT_GENERATED_NAME";
            }
            else
                mf = "Pars_FlagsValues_PORT_GENERATED_NAME";

            DataRow row = rows[0];
            // A cleared flag means the current name is kept unless force is set; with force, the
            // flag is turned on and the name is replaced.
            if (!(bool)row[mf])
            {
                if (m_NameByPhysForce)
                    row[mf] = true;
                else
                {
                    if (m_NameByPhysDone != null)
                        m_NameByPhysDone();
                    return;
                }
            }
           

            switch (row["StackId"].ToString())
            {
                case "CORNET":
                    stack = "COMMON_PS_CORNET";
                    break;
                case "ASL":
                    stack = "COMMON_PS_ASL";
                    break;
                case "AVL":
                    stack = "COMMON_PS_AVL";
                    break;
                case "GSM":
                    stack = "COMMON_PS_GSM";
                    break;
                case "AUX":
                    stack = "COMMON_PS_AUX";
                    break;
                case "BIO":
                    stack = "COMMON_PS_BIO";
                    break;
                case "SMTP":
                    stack = "COMMON_PS_SMTP";
                    break;
                case "SMTPD":
                    stack = "COMMON_PS_SMTPD";
                    break;
                case "DSS1":
                    stack = "COMMON_PS_PRI";
                    {
                        DbDataTable tab = m_Accessor.GetTable("DSS1T_CFG");
                        if (tab == null)
                            break;

                        // PRI stays when no DSS1T_CFG row exists for the port or its interface is
                        // E1; any other interface value switches to BRI.
                        DataRow[] drows = tab.Select("Port=" + m_NameByPhysVirt.ToString());
                        if (drows == null || drows.Length <= 0 || drows[0]["DlCfg_ConfigFlags_Itf"].ToString() == "E1")
                            break;

                        stack = "COMMON_PS_BRI";
                    }
                    break;
                case "SIP":
                    stack = "COMMON_PS_SIP_PROXY";
                    {
                        DbDataTable tab = m_Accessor.GetTable("SIP_USER_AGENTS");
                        if (tab != null)
                        {
                            // A matching user agent of type GATEWAY switches the proxy label to
                            // the gateway label.
                            DataRow[] drows = tab.Select("VirtAddr=" + m_NameByPhysVirt.ToString());
                            if (drows != null && drows.Length > 0 && drows[0]["Type"].ToString() == "GATEWAY")
                                stack = "COMMON_PS_SIP_GATEWAY";
                        }
                    }
                    break;
                default:
                    stack = "COMMON_NONE";
                    break;
            }

            string addr = null;
            if (m_PortNameDep != null)
                addr = m_PortNameDep.GetAddress(m_Accessor, m_NameByPhysVirt);

            // Without an address the name is the unassigned text, the stack text and the virtual
            // address, e.g. virt_addr 12 gives "<unassigned> <stack> 12". With an address it
            // becomes "<stack> 12 [addr]".
            if(addr == null)
                row["Name"] = String.Format("{0} {1} {2}", National.GetText("COMMON_PS_UNASSIGNED"),
                    National.GetText(stack), m_NameByPhysVirt);
            else
                row["Name"] = String.Format("{0} {1} [{2}]", National.GetText(stack), m_NameByPhysVirt, addr);

            // The change stays in the accessor's cached row; this method issues no save.
            row.EndEdit();

            if (m_NameByPhysDone != null)
                m_NameByPhysDone();
        }

        public void DeletePort(decimal virt_addr, WrapperVoidDel done)
        {

            m_DeletePortId = virt_addr;
            m_DeletePortDone = done;
            DbXmlExecutor.Execute("CCDeletePort", new DbXmlTaskDone(DeletePortXmlDone), m_DeletePortId);
        }
        
        /// <summary>
        /// Called whatever the script's outcome; the task is not inspected.
        /// </summary>
        private void DeletePortXmlDone(DbXmlTask task)
        {
            if(m_DeletePortDone != null)
                m_DeletePortDone();
        }
    }

    /// <summary>
    /// Naming hook. CacheTables adds its reads to the NameByPhys batch, and GetAddress returns the
    /// address shown in brackets, or null to mark the port unassigned.
    /// </summary>
    public abstract class PortNameDep
    {
        public abstract void CacheTables(DbAccessor accessor);
        public abstract string GetAddress(DbAccessor accessor, decimal port);
    }
}
