using System;
using System.Collections.Generic;
using Wrapper;

namespace BraviLor
{
    /// <summary>
    /// The main purpose of this class is to handle different number of 
    /// tables when the RMI is not connected
    /// </summary>
    public class AssignBoardPar : DbAssignCommon
    {
        BoardPar m_BoardPar;
        int m_BoardCfg;
        int m_BoardDet;
        int m_Ports;

        public AssignBoardPar(BoardPar b)
            : base(b)
        {
            m_BoardPar = b;

            // The board configuration table is registered in both states, and only its three key
            // columns are typed as decimal.
            m_BoardCfg = AddPar(b.m_BoardCfg, true,
                new DbAssignColumn("Key_Rack", typeof(decimal)),
                new DbAssignColumn("Key_Case", typeof(decimal)),
                new DbAssignColumn("Key_Board", typeof(decimal)),
                new DbAssignColumn("Type", typeof(object)),
                new DbAssignColumn("Enable", typeof(object)),
                new DbAssignColumn("Subtype", typeof(object))
                );

            // The connection state is read once here to decide which tables and columns are
            // registered. SetData relies on m_BoardDet rather than reading the state again.
            if (WrapperMain.IsConnected)
            {
                m_BoardDet = AddPar(b.m_BoardDet, true,
                    new DbAssignColumn("Key_Rack", typeof(object)),
                    new DbAssignColumn("Key_Case", typeof(object)),
                    new DbAssignColumn("Key_Board", typeof(object)),
                    new DbAssignColumn("Type", typeof(object)),
                    new DbAssignColumn("Subtype", typeof(object)),
                    new DbAssignColumn("Serial", typeof(object)),
                    new DbAssignColumn("MacAddr", typeof(object)),
                    new DbAssignColumn("State", typeof(object)),
                    new DbAssignColumn("StateInfo", typeof(object))
                    );

                m_Ports = AddPar(b.m_Ports, true,
                    new DbAssignColumn("Rack", typeof(object)),
                    new DbAssignColumn("Case", typeof(object)),
                    new DbAssignColumn("Board", typeof(object)),
                    new DbAssignColumn("Unit", typeof(object)),
                    new DbAssignColumn("BoardType", typeof(object)),
                    new DbAssignColumn("VirtName", typeof(object)),
                    new DbAssignColumn("Stack", typeof(object)),
                    new DbAssignColumn("State", typeof(object)),
                    new DbAssignColumn("StateInfo", typeof(object)),
                    new DbAssignColumn("Stations", typeof(object)),
                    new DbAssignColumn("Users", typeof(object))
                    );
            }
            else
            {
                // -1 marks the board detail table as not registered, so SetData must not pass it
                // to GetPar while disconnected.
                m_BoardDet = -1;
                // Without a connection the port table drops State and StateInfo, leaving nine
                // columns instead of eleven.
                m_Ports = AddPar(b.m_Ports, true,
                    new DbAssignColumn("Rack", typeof(object)),
                    new DbAssignColumn("Case", typeof(object)),
                    new DbAssignColumn("Board", typeof(object)),
                    new DbAssignColumn("Unit", typeof(object)),
                    new DbAssignColumn("BoardType", typeof(object)),
                    new DbAssignColumn("VirtName", typeof(object)),
                    new DbAssignColumn("Stack", typeof(object)),
                    new DbAssignColumn("Stations", typeof(object)),
                    new DbAssignColumn("Users", typeof(object))
                    );
            }
        }

        public override void SetData(SetDataEvent e)
        {
            System.Data.DataView viewBoardCfg = GetPar(m_BoardCfg);
            System.Data.DataView viewBoardDet;
            System.Data.DataView viewPorts = GetPar(m_Ports);

            // Follows the branch taken by the constructor, because m_BoardDet only
            // holds a valid index when it was registered there.
            if (m_BoardDet >= 0)
                viewBoardDet = GetPar(m_BoardDet);
            else
                viewBoardDet = null;

            // When the board detail table is registered, all three views must exist before forwarding;
            // otherwise the board detail view is expected to be null and only the other two are checked. Any
            // missing view skips the update silently.
            if (viewBoardCfg == null || (m_BoardDet >= 0 && viewBoardDet == null) || viewPorts == null)
                return;

            m_BoardPar.SetData(viewBoardCfg, viewBoardDet, viewPorts);
        }

    }
}
