using Wrapper;

namespace AdminAPI.CC.Ports
{
    public class PortTreeItemCfg : DbCustomItem
    {
        /* Typ daneho nodu (Port, PortType). */
        public PortTreeType m_Type;
        /* Id (PortId, PortTypeId) podla toho,
         * co je zadane v m_Type. */
        public decimal m_Id;

        public PortTreeItemCfg()
        {
            m_Type = PortTreeType.None;
            // Starts out without a node type and with the default id, -1.
            m_Id = (int) CCConst.Default;
       }
    }
}
