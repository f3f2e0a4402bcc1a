/*
 * Needed-parameter source that narrows a named table to the rows for one service and one subject.
 * The subject is the user, group, port or port type found in the view's parameters. GetSid picks
 * that subject, and the SetDataView override turns it into a DataView row filter.
 */
using System;
using System.Data;

using Wrapper;

namespace AdminAPI.CC.Properties
{
    public class PropertiesMonitorPar : DbNeededParConst
    {
        private string m_NameOfTable;
        private string m_NameOfService;
        private string m_NameOfSubject;


        public PropertiesMonitorPar(DbBasicView view, string NameOfTable, string NameOfSubject, string NameOfService)
            : base(view, NameOfTable, string.Empty, string.Empty, string.Empty, string.Empty)
        {
            m_NameOfTable = NameOfTable;
            m_NameOfService = NameOfService;
            m_NameOfSubject = NameOfSubject;
        }

        /// <summary>
        /// Checks parameters in a fixed order and takes the first one FormatParam returns as
        /// non-null. UserId gives USER, GroupId gives GROUP, PortId gives PORT and PortTypeId gives
        /// PORT_TYPE. Returns false, with SidType null, when none is set.
        /// </summary>
        public static bool GetSid(DbBasicView View, out string SidType, out string SidId)
        {
            SidType = null;
            SidId = View.m_Accessor.FormatParam("Par(UserId)");
            if (SidId != null) { SidType = "USER"; }
            else
            {
                SidId = View.m_Accessor.FormatParam("Par(GroupId)");
                if (SidId != null) SidType = "GROUP";
                else
                {
                    SidId = View.m_Accessor.FormatParam("Par(PortId)");
                    if (SidId != null) SidType = "PORT";
                    else
                    {
                        SidId = View.m_Accessor.FormatParam("Par(PortTypeId)");
                        if (SidId != null) SidType = "PORT_TYPE";
                    }
                }
            }

            return (SidType != null);
        }

        protected override void SetDataView()
        {
            DataTable Table = GetTable(m_NameOfTable);
            if (Table == null)
            {
                m_DataView = null;
                return;
            }

            string SidId;
            string SidType;
            if (!GetSid(m_View, out SidType, out SidId))
            {
                m_DataView = null;
                return;
            }

            // With PropertiesMonitoring's arguments and user id 12, the filter is
            // Key_Service='VOICEREC' AND Key_Sid_Type='USER' AND Key_Sid_Id='12'. Quotes in the id
            // are doubled so they stay inside the literal.
            m_DataView = new DataView(Table, m_NameOfService + " AND " + m_NameOfSubject + "_Type='" + SidType + "' AND " + m_NameOfSubject + "_Id='" + SidId.Replace("'", "''") + "'", string.Empty, DataViewRowState.CurrentRows);
        }
    }
}
