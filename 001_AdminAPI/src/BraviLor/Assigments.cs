/*
 * Keeps the board and port tables of a rack case in step with requests from callers. AssignBoards
 * registers the database tables that a Boards object needs and, when data arrives, passes it their
 * views. BoardsAdd runs multi-step operations as chains of callbacks: add or remove a board,
 * create, release or assign ports, regenerate names, and synchronize configured boards with
 * detected ones. Each step queues reads or writes between Begin and End and names the method that
 * continues the work, and the last step calls the caller's done delegate. The steps share the
 * instance's fields, and operations call each other: Synchronize drives RemoveBoard and AddBoard,
 * which drive RemovePorts and CreatePorts.
 */
using System;
using System.Collections.Generic;
using Wrapper;
using System.Data;
using AdminAPI;
using AdminAPI.CC.Add;

namespace BraviLor
{
    /// <summary>
    /// Registers each table Boards reads, with the columns it needs, and publishes the resulting
    /// views to it. The int fields keep the handles returned by AddPar, which SetData passes back
    /// to GetPar.
    /// </summary>
    public class AssignBoards : DbAssignCommon
    {
        Boards m_Boards;
        // Database parameters
        int m_BoardCfg;     // Board config
        int m_BoardDet;     // Board detection list
        int m_PortsCfg;     // Ports config
        int m_PortsInfo;    // Ports info
        int m_PortsCC;      // Ports CC
        int m_Stations;     // Stations

        public AssignBoards(
            Boards b): base(b)
        {
            m_Boards = b;
            // The configuration list is always registered. The detection list and port info below
            // are registered only while connected; otherwise their handles are set to -1, and
            // SetData checks the same flag before reading them.
            m_BoardCfg = AddPar(b.m_BoardCfg, true, new DbAssignColumn[] {
                new DbAssignColumn("Key_Rack", typeof(decimal)),
                new DbAssignColumn("Key_Case", typeof(decimal)),
                new DbAssignColumn("Key_Board", typeof(decimal)),
                new DbAssignColumn("Type", typeof(string)),
                new DbAssignColumn("Subtype", typeof(decimal)),
            });
            if (WrapperMain.IsConnected)
            {
                m_BoardDet = AddPar(b.m_BoardDet, true,
                    new DbAssignColumn[] {
                new DbAssignColumn("Key_Rack", typeof(decimal)),
                new DbAssignColumn("Key_Case", typeof(decimal)),
                new DbAssignColumn("Key_Board", typeof(decimal)),
                new DbAssignColumn("Type", typeof(string)),
                new DbAssignColumn("Subtype", typeof(decimal)),
                });
                m_PortsInfo = AddPar(b.m_PortsInfo, true,
                    new DbAssignColumn[] {
                new DbAssignColumn("StateAttr", typeof(string)),
                new DbAssignColumn("VirtAddr", typeof(decimal)),
                });
            }
            else
            {
                // Not needed
                m_BoardDet = -1;
                m_PortsInfo = -1;
            }
            m_PortsCfg = AddPar(b.m_PortsCfg, true,
                new DbAssignColumn[] {
                new DbAssignColumn("Key_Board", typeof(decimal)),
                new DbAssignColumn("Key_Unit", typeof(decimal)),
                new DbAssignColumn("VirtAddr", typeof(decimal)),
            });

            m_PortsCC = AddPar(b.m_PortsCC, true, "PropertiesId", typeof(decimal));
            m_Stations = AddPar(b.m_Stations, true, "Owner_PortId", typeof(decimal));
        }

        /// <summary>
        /// Copies every registered view into the Boards object, then lets it rebuild only when
        /// every view it needs is present. While disconnected, the detection and port-info views
        /// are set to null and left out of that check.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            m_Boards.m_BoardCfgView = GetPar(m_BoardCfg);
            if (WrapperMain.IsConnected)
            {
                m_Boards.m_BoardDetView = GetPar(m_BoardDet);
                m_Boards.m_PortsInfoView = GetPar(m_PortsInfo);
            }
            else
            {
                m_Boards.m_BoardDetView = null;
                m_Boards.m_PortsInfoView = null;
            }
            m_Boards.m_PortsCfgView = GetPar(m_PortsCfg);
            m_Boards.m_PortsCCView = GetPar(m_PortsCC);
            m_Boards.m_StationsView = GetPar(m_Stations);
            // && binds tighter than ||, so a null detection or port-info view blocks the update
            // only while connected. Any other null view blocks it in either state, and
            // Boards.SetData is then not called.
            if (m_Boards.m_BoardCfgView == null
                || m_Boards.m_BoardDetView == null && WrapperMain.IsConnected
                || m_Boards.m_PortsInfoView == null && WrapperMain.IsConnected
                || m_Boards.m_PortsCfgView == null
                || m_Boards.m_PortsCCView == null
                || m_Boards.m_StationsView == null)
                return;

            m_Boards.SetData();
        }
    }


    // This class is de facto extension of Boards class
    // Implements backend opeartions with boards
    class BoardsAdd : DbAccessor
    {
        #region Add / Remove board

        /// <summary>
        /// Target position shared by the add, remove, create and name operations. A board or unit
        /// of -1 widens the selection to every board of the case or every unit of a board. Each
        /// public call overwrites these fields, so continuations read the values of the latest
        /// call.
        /// </summary>
        int m_Rack;
        int m_Case;
        int m_Board;
        int m_Unit;
        /// <summary>
        /// Port helper created afresh by RemovePorts, CreatePorts, AssignPort and GenerateNames;
        /// their later steps call DeletePort, InsertPort and NameByPhys on it.
        /// </summary>
        CCAddDbPort m_CCAddDbPort;

        // Operation add board / done
        WrapperVoidDel m_AddBoardDone;
        // Operation add board / board
        BoardDef m_AddBoardDef;
        // Operation add/remove board / ports attropites
        InsertPortsAttr m_InsertPortAttr;

        int GetBoardId()
        {
            DataRow[] rows;
            DbDataTable table = GetTable("NS_BOARD_CFG");
            if (table == null)
                return -1;

            rows = table.Select(string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",
                m_Rack, m_Case, m_Board));
            if (rows == null || rows.Length <= 0)
                return -1;

            return (int)(decimal)rows[0]["Id"];
        }

        public BoardsAdd(DbBasicView view)
            : base(view)
        {
        }

        public BoardsAdd(DbAccessor acc)
        {
        }

        /// <summary>
        /// Starts adding a board. It stores the position, definition, port attributes and done
        /// callback, then queues the insert of an empty NS_BOARD_CFG row, which AddBoardDone fills
        /// in.
        /// </summary>
        public void AddBoard(
            int rack,
            int cas,
            int board,
            BoardDef def,
            InsertPortsAttr port_attr,
            WrapperVoidDel done)
        {
            m_Rack = rack;
            m_Case = cas;
            m_Board = board;
            m_AddBoardDef = def;
            m_AddBoardDone = done;
            m_InsertPortAttr = port_attr;
            Begin(new WrapperVoidDel(AddBoardDone));

            Insert("NS_BOARD_CFG", "");
            End();
        }

        /// <summary>
        /// Second step of AddBoard. If the insert produced no row, it calls done at once. Otherwise
        /// it writes the position keys and Enable, passes the row to BoardsDef.SetBoard with the
        /// definition, commits it with EndEdit and reads its Id. It then queues one NS_PORT_CFG row
        /// per non-null port definition, keyed by that Id, with the definition's index as unit. For
        /// example, Ports = {A, null, B} inserts units 0 and 2.
        /// </summary>
        private void AddBoardDone()
        {
            if (m_LastInserted == null)
            {
                if (m_AddBoardDone != null)
                    m_AddBoardDone();
            }
            else
            {
                int i;
                decimal board_id;

                m_LastInserted["Key_Rack"] = m_Rack;
                m_LastInserted["Key_Case"] = m_Case;
                m_LastInserted["Key_Board"] = m_Board;
                m_LastInserted["Enable"] = true;
                BoardsDef.SetBoard(this, m_AddBoardDef, m_LastInserted);
                m_LastInserted.EndEdit();
                board_id = (decimal)m_LastInserted["Id"];
                Begin(new WrapperVoidDel(AddBoardInsertDone));
                if (m_AddBoardDef.Ports != null)
                    for (i = 0; i < m_AddBoardDef.Ports.Length; i ++)
                        if (m_AddBoardDef.Ports[i] != null)
                            Insert("NS_PORT_CFG", m_AddBoardDef.Ports[i].Type,
                                new DbColFill("Key_Board", board_id),
                                new DbColFill("Key_Unit", i));
                End();
            }
        }

        /// <summary>
        /// Last step of AddBoard: creates CC ports for every unit (-1) of the new board, and the
        /// caller's done runs when CreatePorts finishes.
        /// </summary>
        private void AddBoardInsertDone()
        {
            CreatePorts(m_Rack, m_Case, m_Board, -1, m_InsertPortAttr, m_AddBoardDone);
        }

        // Operation remove board / done
        WrapperVoidDel m_RemoveBoardDone;

        /// <summary>
        /// Removes a board in three steps. RemovePorts releases its ports, RemoveBoardRemoveDone
        /// rereads the board table, and RemoveBoardCacheDone deletes the matching row before done
        /// runs.
        /// </summary>
        public void RemoveBoard(
            int rack,
            int cas,
            int board,
            bool delete_ports,
            WrapperVoidDel done)
        {
            m_RemoveBoardDone = done;
            m_Rack = rack;
            m_Case = cas;
            m_Board = board;
            // At position 0/0/0 the flag is forced off. Its ports then only get NameByPhys instead
            // of DeletePort, and its LAN ports keep their addresses.
            if (m_Rack == 0 && m_Case == 0 && m_Board == 0)
                delete_ports = false;

            if (delete_ports)
                RemovePorts(rack, cas, board, -1, true, true, RemoveBoardRemoveDone);
            else
                RemovePorts(rack, cas, board, -1, false, false, RemoveBoardRemoveDone);
        }

        private void RemoveBoardRemoveDone()
        {
            Begin(new WrapperVoidDel(RemoveBoardCacheDone));
            ReadRows("NS_BOARD_CFG", "");
            End();
        }

        private void RemoveBoardCacheDone()
        {
            DataRow[] rows;

            // done is registered with Begin here, which makes the row deletion the last step
            // before the caller's callback. When no row matches, nothing is queued between Begin
            // and End.
            Begin(m_RemoveBoardDone);
            DbDataTable table = GetTable("NS_BOARD_CFG");
            if (table != null)
            {
                rows = table.Select(string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",
                    m_Rack, m_Case, m_Board));
                if (rows != null && rows.Length > 0)
                    Delete(rows[0]);
            }
            End();
        }
       
        // Operation remove ports/ removed
        WrapperVoidDel m_RemovePortsDone;
        // Operation remove ports / delete virt & lan config
        bool m_RemovePortsDelVirt;
        /// <summary>
        /// m_RemovePortsList holds the addresses taken from ports in RemovePortsDone;
        /// RemovePortsDeleteDone consumes them one at a time.
        /// </summary>
        bool m_RemovePortsDelLan;
        List<decimal> m_RemovePortsList;

        /// <summary>
        /// Releases the ports of one unit, of every unit of a board (unit -1), or of every board of
        /// a case (board -1). After the reads, RemovePortsDone picks the ports, and
        /// RemovePortsDeleteDone updates CC for each of them in turn.
        /// </summary>
        public void RemovePorts(
            int rack,
            int cas,
            int board,
            int unit,
            bool delete_virt,
            bool delete_lan,
            WrapperVoidDel done)
        {
            m_Rack = rack;
            m_Case = cas;
            m_Board = board;
            m_Unit = unit;
            m_RemovePortsDone = done;
            m_RemovePortsDelVirt = delete_virt;
            m_RemovePortsDelLan = delete_lan;
            m_CCAddDbPort = new CCAddDbPort(this);
            
            Begin(new WrapperVoidDel(RemovePortsDone));

            ReadRows("NS_BOARD_CFG", "");
            ReadColumns("NS_PORT_CFG", "Key_Board,Key_Unit,VirtAddr");
            m_RemovePortsList = new List<decimal>();

            End();
        }

        /// <summary>
        /// Writes 0xFFFFFFFF into VirtAddr of each selected port and remembers the address the port
        /// held. Ports that already hold 0xFFFFFFFF are skipped, so a repeated removal finds
        /// nothing to do.
        /// </summary>
        private void RemovePortsDone()
        {
            string phys_type;
            decimal board_id;
            decimal virt_addr;
            DataRow[] ports;
            DataRow[] boards;

            DbDataTable table_ports = GetTable("NS_PORT_CFG");
            DbDataTable table_virt_addr = GetTable("PS_VIRT_ADDR");
            DbDataTable table_boards = GetTable("NS_BOARD_CFG");
            if (table_ports == null || table_virt_addr == null || table_boards == null)
                return;

            Begin(new WrapperVoidDel(RemovePortsDeleteDone));

            if (m_Board == -1)
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1}",
                    m_Rack, m_Case));
            else
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",
                    m_Rack, m_Case, m_Board));

            foreach (DataRow board in boards)
            {
                board_id = (decimal)board["Id"];
                
                if(m_Unit == -1)
                    ports = table_ports.Select("Key_Board=" + board_id.ToString());
                else
                    ports = table_ports.Select(string.Format("Key_Board={0} AND Key_Unit={1}",
                        board_id, m_Unit));

                foreach (DataRow port in ports)
                {
                    virt_addr = (decimal)port["VirtAddr"];
                    if (virt_addr == 0xFFFFFFFF)
                        continue;

                    phys_type = port["PhysKey_Type"].ToString();
                    // && binds tighter than ||. PORT and RES ports are always released; LAN ports
                    // only when both delete flags are set; every other type is kept. For example,
                    // with RemoveBoard's delete_ports false, a LAN port keeps its address.
                    if (phys_type == "PORT" ||
                        phys_type == "RES" ||
                        phys_type == "LAN" && m_RemovePortsDelLan && m_RemovePortsDelVirt)
                    {
                        port["VirtAddr"] = (decimal)0xFFFFFFFF;
                        m_RemovePortsList.Add(virt_addr);
                    }
                }
            }
            End();
        }

        /// <summary>
        /// Pops the first remembered address and passes it to CC with this method as the callback,
        /// so addresses are handled strictly one after another. With delete_virt set the CC port is
        /// deleted; otherwise only NameByPhys runs, with false as its flag. An empty list ends the
        /// chain with done, at once if no port was released.
        /// </summary>
        private void RemovePortsDeleteDone()
        {
            if (m_RemovePortsList.Count > 0)
            {
                decimal virt = m_RemovePortsList[0];
                m_RemovePortsList.Remove(virt);
                if (m_RemovePortsDelVirt)
                    m_CCAddDbPort.DeletePort(virt, RemovePortsDeleteDone);
                else
                    m_CCAddDbPort.NameByPhys(virt, false, RemovePortsDeleteDone);
            }
            else
            {
                if(m_RemovePortsDone != null)
                    m_RemovePortsDone();
            }
        }


        #endregion

        #region Create ports

        // Operation create ports / done
        WrapperVoidDel m_CreatePortsDone;
        // Operation create ports /attr
        InsertPortsAttr m_CreatePortsAttr;
        /// <summary>
        /// One port still to be created in CC: the board row, the unit index and the port
        /// definition, kept until InsertPort returns its address.
        /// </summary>
        public class CreatePortsItem
        {
            public int m_Unit;
            public DataRow m_Board;
            public PortDef m_PortDef;
        }
        List<CreatePortsItem> m_CreatePortsList;

        /// <summary>
        /// Creates CC ports for the selected boards. Case -1 selects every board of the rack, board
        /// -1 every board of the case, and otherwise a single board; unit -1 covers every unit.
        /// After the reads, CreatePortsCacheDone queues the ports that need a CC port.
        /// </summary>
        public void CreatePorts(
            int rack,
            int cas,
            int board,
            int unit,
            InsertPortsAttr attr,
            WrapperVoidDel done)
        {
            m_Rack = rack;
            m_Case = cas;
            m_Board = board;
            m_Unit = unit;
            m_CreatePortsDone = done;
            m_CreatePortsAttr = attr;
            m_CreatePortsList = new List<CreatePortsItem>();
            m_CCAddDbPort = new CCAddDbPort(this);
            
            Begin(new WrapperVoidDel(CreatePortsCacheDone));

            ReadRows("NS_BOARD_CFG", "");
            ReadColumns("NS_PORT_CFG", "Key_Board,Key_Unit,VirtAddr");

            End();
        }

        private void CreatePortsCacheDone()
        {
            int i;
            BoardDef def;
            CreatePortsItem cp_item;
            PortDef port_def;
            DataRow[] ports;
            bool is_new_port;
            DataRow[] boards;
            int id_board;

            DbDataTable table_boards = GetTable("NS_BOARD_CFG");
            DbDataTable table_ports = GetTable("NS_PORT_CFG");
            if (table_boards == null || table_ports == null)
                return;

            if (m_Case == -1)
                boards = table_boards.Select("Key_Rack=" + m_Rack.ToString());
            else if (m_Board == -1)
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1}",
                    m_Rack, m_Case));
            else
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",
                    m_Rack, m_Case, m_Board));

            Begin(new WrapperVoidDel(CreatePortsInsertDone));
            foreach (DataRow db in boards)
            {
                // Boards whose type and subtype yield no definition, or a definition without
                // ports, are skipped.
                def = BoardsDef.GetBoard(this, db["Type"].ToString(), (decimal)db["Subtype"]);
                if (def == null || def.Ports == null || def.Ports.Length == 0)
                    continue;

                id_board = (int)(decimal)db["Id"];
                for (i = 0; i < def.Ports.Length; i++)
                {
                    port_def = def.Ports[i];
                    if (port_def == null)
                        continue;
                    if(m_Unit != -1 && m_Unit != i)
                        continue;

                    // A unit counts as new when no port row of its physical type exists yet, in
                    // which case one is inserted here, or when its row holds 0xFFFFFFFF. A row
                    // with any other address is skipped.
                    is_new_port = false;
                    ports = table_ports.Select(string.Format(
                        "PhysKey_Type='{0}' AND Key_Board={1} AND Key_Unit={2}", port_def.Type,
                        id_board, i));
                    if (ports != null && ports.Length > 0)
                    {
                        if ((decimal)ports[0]["VirtAddr"] == 0xFFFFFFFF)
                            is_new_port = true;
                    }
                    else
                    {
                        Insert("NS_PORT_CFG", port_def.Type,
                            new DbColFill("Key_Board", id_board),
                            new DbColFill("Key_Unit", i));
                        is_new_port = true;
                    }

                    if (!is_new_port)
                        continue;

                    // New port created - we need to create new port in CC
                    cp_item = new CreatePortsItem();
                    cp_item.m_Board = db;
                    cp_item.m_Unit = i;
                    cp_item.m_PortDef = port_def;
                    m_CreatePortsList.Add(cp_item);
                }
            }

            End();
        }

        /// <summary>
        /// Reads the first queued item without removing it; CreatePortsInsertPortDone removes it
        /// once InsertPort returns the address. An empty queue ends the chain with done, including
        /// when nothing was queued.
        /// </summary>
        private void CreatePortsInsertDone()
        {
            if (m_CreatePortsList.Count > 0)
            {
                CreatePortsItem cp_item = m_CreatePortsList[0];
                m_CCAddDbPort.InsertPort("", "", cp_item.m_PortDef.Stack,
                    m_CreatePortsAttr,
                    CreatePortsInsertPortDone);
            }
            else if (m_CreatePortsDone != null)
                m_CreatePortsDone();
        }

        /// <summary>
        /// Stores the returned address in the port row matched by type, board Id and unit, and
        /// commits it. It then calls NameByPhys with true as the flag, which loops back to
        /// CreatePortsInsertDone. For two units the order is: InsertPort, here for unit 0,
        /// NameByPhys, InsertPort, here for unit 1, NameByPhys, done.
        /// </summary>
        private void CreatePortsInsertPortDone(decimal virt_addr)
        {
            DataRow[] ports;
            CreatePortsItem cp_item;

            DbDataTable table_ports = GetTable("NS_PORT_CFG");
            if (table_ports == null)
                return;

            if (m_CreatePortsList.Count > 0)
            {
                cp_item = m_CreatePortsList[0];
                m_CreatePortsList.Remove(cp_item);
                ports = table_ports.Select(string.Format(
                    "PhysKey_Type='{0}' AND Key_Board={1} AND Key_Unit={2}", cp_item.m_PortDef.Type,
                    cp_item.m_Board["Id"], cp_item.m_Unit));
                if(ports != null && ports.Length > 0)
                {
                    ports[0]["VirtAddr"] = virt_addr;
                    ports[0].EndEdit();
                }


                m_CCAddDbPort.NameByPhys(virt_addr, true, CreatePortsInsertDone);
            }
        }

        #endregion

        #region Assign port

        /// <summary>
        /// AssignPort keeps its own target position and address, separate from m_Rack and the other
        /// shared position fields.
        /// </summary>
        int m_AssignPortRack;
        int m_AssignPortCase;
        int m_AssignPortBoard;
        int m_AssignPortUnit;
        decimal m_AssignPortVirt;
        WrapperVoidDel m_AssignPortDone;
        
        // if port is already assigned, move it to new place rather then just exchange it's virt addr
        bool m_AssignPortMigrate;

        /// <summary>
        /// Puts address virt on the port at rack/case/board/unit. After the reads, AssignPortDone1
        /// updates the port rows and asks CC to rename the ports involved, ending with done.
        /// </summary>
        public void AssignPort(
            int rack,
            int cas,
            int board,
            int unit,
            decimal virt,
            bool migrate,
            WrapperVoidDel done)
        {
            m_AssignPortRack = rack;
            m_AssignPortCase = cas;
            m_AssignPortBoard = board;
            m_AssignPortUnit = unit;
            m_AssignPortDone = done;
            m_AssignPortMigrate = migrate;
            m_AssignPortVirt = virt;
            m_CCAddDbPort = new CCAddDbPort(this);
            
            Begin(new WrapperVoidDel(AssignPortDone1));

            ReadRows("NS_BOARD_CFG", "");
            ReadColumns("NS_PORT_CFG", "Key_Board,Key_Unit,VirtAddr");
            
            End();
        }

        /// <summary>
        /// Calls done without changes when the target port is missing, or when the port already
        /// holding virt is the target itself.
        /// </summary>
        private void AssignPortDone1()
        {
            DataRow[] old_data;
            DataRow[] new_data;
            DataRow new_port = null;
            DataRow old_port = null;
            decimal port_old_virt_addr;

            DbDataTable table_ports = GetTable("NS_PORT_CFG");
            DbDataTable table_boards = GetTable("NS_BOARD_CFG");
            if (table_ports == null || table_boards == null)
                return;

            // Find port record in DB
            new_data = table_boards.Select(
                "Key_Rack=" + m_AssignPortRack.ToString() + 
                " AND Key_Case=" + m_AssignPortCase.ToString() +
                " AND Key_Board=" + m_AssignPortBoard.ToString());
            if (new_data != null && new_data.Length > 0)
            {
                // Only Key_Board and Key_Unit are matched, so the first port row of that unit is
                // taken, whatever its physical type.
                new_data = table_ports.Select(
                    "Key_Board=" +
                    new_data[0]["Id"].ToString() + " AND Key_Unit=" + m_AssignPortUnit.ToString());
                if (new_data != null && new_data.Length > 0)
                    new_port = new_data[0];
            }

            if (new_port == null)
            {
                if (m_AssignPortDone != null)
                    m_AssignPortDone();

                return;
            }

            // Find current assingment
            new_data = table_ports.Select("VirtAddr=" + m_AssignPortVirt.ToString());
            if (new_data != null && new_data.Length > 0)
            {
                // Check if we have new port
                old_port = new_data[0];
                old_data = table_boards.Select("Id=" + new_data[0]["Key_Board"].ToString());
                if (old_data != null && old_data.Length > 0)
                {
                    if ((int)(decimal)old_data[0]["Key_Rack"] == m_AssignPortRack &&
                        (int)(decimal)old_data[0]["Key_Case"] == m_AssignPortCase &&
                        (int)(decimal)old_data[0]["Key_Board"] == m_AssignPortBoard &&
                        (int)(decimal)new_data[0]["Key_Unit"] == m_AssignPortUnit)
                    {
                        if (m_AssignPortDone != null)
                            m_AssignPortDone();
                        return;
                    }
                }
            }

            // Exchange virt_addr for two ports
            port_old_virt_addr = (decimal)new_port["VirtAddr"];

            new_port["VirtAddr"] = m_AssignPortVirt;
            new_port.EndEdit();
            if (old_port != null)
            {
                if (m_AssignPortMigrate)
                    old_port["VirtAddr"] = port_old_virt_addr;
                else
                    old_port["VirtAddr"] = (decimal)0xFFFFFFFF;
                old_port.EndEdit();
            }
            
            // When the target had an address, the port now holding that address is renamed first,
            // and AssignPortDone2 then renames virt. Otherwise only virt is renamed. In both paths
            // done runs from the last NameByPhys.
            if (port_old_virt_addr != 0xFFFFFFFF)
            {
                // We have old port that need to be updated virt addr number
                // rename old port
                m_CCAddDbPort.NameByPhys(port_old_virt_addr, false, AssignPortDone2);
            }
            else
            {
                // We have empty port - rename new port
                m_CCAddDbPort.NameByPhys(m_AssignPortVirt, false, m_AssignPortDone);
            }
        }

        private void AssignPortDone2()
        {
            // We have old port that need to be updated virt addr number
            // rename old port
            m_CCAddDbPort.NameByPhys(m_AssignPortVirt, false, m_AssignPortDone);
        }

        #endregion

        #region Generate names

        // Operation generate names / done
        WrapperVoidDel m_GenerateNamesDone;
        /// <summary>
        /// The flag is passed unchanged to every NameByPhys call; the list holds the addresses
        /// still to be named.
        /// </summary>
        bool m_GenerateNamesForce;
        List<decimal> m_GenerateNamesList;

        /// <summary>
        /// Regenerates CC names of the PORT and RES ports on one unit, on one board, or on every
        /// board of a case, using the shared position fields with -1 as a wildcard.
        /// </summary>
        public void GenerateNames(
            int rack,
            int cas,
            int board,
            int unit,
            bool force,
            WrapperVoidDel done)
        {
            m_Rack = rack;
            m_Case = cas;
            m_Board = board;
            m_Unit = unit;

            m_GenerateNamesDone = done;
            m_GenerateNamesForce = force;
            m_GenerateNamesList = new List<decimal>();
            m_CCAddDbPort = new CCAddDbPort(this);

            Begin(new WrapperVoidDel(GenerateNamesDone));

            ReadRows("NS_BOARD_CFG", "");
            ReadColumns("NS_PORT_CFG", "Key_Board,Key_Unit,VirtAddr");

            End();
        }

        /// <summary>
        /// Collects the addresses of the selected PORT and RES ports, skipping 0xFFFFFFFF, then
        /// calls the naming loop directly without another batch.
        /// </summary>
        private void GenerateNamesDone()
        {
            decimal virt_addr;
            DataRow[] ports;
            DataRow[] boards;

            DbDataTable table_ports = GetTable("NS_PORT_CFG");
            DbDataTable table_boards = GetTable("NS_BOARD_CFG");
            if (table_ports == null || table_boards == null)
                return;

            if (m_Board == -1)
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1}",
                    m_Rack, m_Case));
            else
                boards = table_boards.Select(string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",
                    m_Rack, m_Case, m_Board));

            foreach (DataRow board in boards)
            {
                decimal board_id = (decimal)board["Id"];

                if (m_Unit == -1)
                    ports = table_ports.Select(
                        "(PhysKey_Type='PORT' OR PhysKey_Type='RES') AND Key_Board=" +
                        board_id.ToString());
                else
                    ports = table_ports.Select(string.Format(
                        "(PhysKey_Type='PORT' OR PhysKey_Type='RES') AND Key_Board={0} AND Key_Unit={1}",
                        board_id, m_Unit));

                foreach (DataRow port in ports)
                {
                    virt_addr = (decimal)port["VirtAddr"];
                    if (virt_addr == 0xFFFFFFFF)
                        continue;

                    m_GenerateNamesList.Add(virt_addr);
                }
            }

            // Proceed to Cc commands
            GenerateNamesMainDone();
        }

        /// <summary>
        /// Names one address at a time with this method as the callback; when the list is empty it
        /// calls done, at once if nothing was collected.
        /// </summary>
        private void GenerateNamesMainDone()
        {
            if (m_GenerateNamesList.Count > 0)
            {
                decimal virt = m_GenerateNamesList[0];
                m_GenerateNamesList.Remove(virt);
                m_CCAddDbPort.NameByPhys(virt, m_GenerateNamesForce, GenerateNamesMainDone);
            }
            else if (m_GenerateNamesDone != null)
                m_GenerateNamesDone();
        }

        #endregion

        #region Sychronization
        
        // Operation synchronize / done
        WrapperVoidDel m_SynchronizeDone;
        int m_SynchronizeRack;
        int m_SynchronizeCase;
        bool m_SynchronizeDelEmty;

        /// <summary>
        /// Configured boards to remove, and detected boards with their definitions to add.
        /// </summary>
        List<decimal> m_SynchronizeListCfg;
        class SynchronizeItem
        {
            public BoardDef m_Def;
            public decimal m_Board;
        }
        List<SynchronizeItem> m_SynchronizeListDet;
        InsertPortsAttr m_SynchronizePortAttr;

        /// <summary>
        /// Makes the configured boards of one rack/case match the detected ones. It reads
        /// NS_BOARD_CFG and NS_BOARD_DET, SynchronizeDone1 compares them, and SynchronizeDone2
        /// works through the results, then calls done.
        /// </summary>
        public void Synchronize(int rack, int cas, bool del_empty, 
            InsertPortsAttr ports_attr,
            WrapperVoidDel done)
        {
            m_SynchronizeRack = rack;
            m_SynchronizeCase = cas;
            m_SynchronizeDone = done;
            m_SynchronizeDelEmty = del_empty;
            m_SynchronizeListCfg = new List<decimal>();
            m_SynchronizeListDet = new List<SynchronizeItem>();
            m_SynchronizePortAttr = ports_attr;

            Begin(new WrapperVoidDel(SynchronizeDone1));
            ReadRows("NS_BOARD_CFG", "Key_Rack,Key_Case,Key_Board,Type,Subtype");
            ReadColumns("NS_BOARD_DET", "");
            End();
        }

        /// <summary>
        /// Builds both work lists. Rows that are Deleted or Detached, or that belong to another
        /// rack or case, are ignored.
        /// </summary>
        private void SynchronizeDone1()
        {
            DataRow[] r;
            SynchronizeItem si;
            
            DataTable table_det = GetTable("NS_BOARD_DET");
            DataTable table_cfg = GetTable("NS_BOARD_CFG");
            if (table_cfg == null || table_det == null)
                return;

            // Try to find all un-declared cfg boards
            foreach (DataRow dest in table_cfg.Rows)
            {
                if (dest.RowState == DataRowState.Deleted || dest.RowState == DataRowState.Detached)
                    continue;
                if ((decimal)dest["Key_Rack"] != m_SynchronizeRack)
                    continue;
                if ((decimal)dest["Key_Case"] != m_SynchronizeCase)
                    continue;

                decimal board = (decimal)dest["Key_Board"];
                r = table_det.Select("Key_Rack=" + m_SynchronizeRack +
                    " AND Key_Case=" + m_SynchronizeCase + " AND Key_Board=" + board.ToString());
                // A configured board with no detected counterpart is queued for removal only when
                // del_empty is set, and boards 0 and 4 of case 0 never are. Example: in case 0
                // board 4 stays and board 5 goes; in case 1 board 4 goes too.
                if (r == null || r.Length <= 0)
                {
                    // CFG knows DET not - delete
                    if (m_SynchronizeDelEmty &&
                        (m_SynchronizeCase != 0 ||
                        (board != 0 && board != 4)))
                            m_SynchronizeListCfg.Add(board);
                    continue;
                }

                // A board present in both tables with a different type or subtype is queued here
                // for removal, and by the next loop for adding with its detected definition.
                if((string)r[0]["Type"] != (string)dest["Type"] ||
                    (decimal)r[0]["Subtype"] != (decimal)dest["Subtype"])
                    m_SynchronizeListCfg.Add((decimal)dest["Key_Board"]);
            }

            // Try to find all un-declared det boards
            foreach (DataRow src in table_det.Rows)
            {
                if (src.RowState == DataRowState.Deleted || src.RowState == DataRowState.Detached)
                    continue;
                if ((decimal)src["Key_Rack"] != m_SynchronizeRack)
                    continue;
                if ((decimal)src["Key_Case"] != m_SynchronizeCase)
                    continue;

                r = table_cfg.Select("Key_Rack=" + m_SynchronizeRack +
                    " AND Key_Case=" + m_SynchronizeCase +
                    " AND Key_Board=" + src["Key_Board"].ToString());
                // Detected boards already configured with the same type and subtype are skipped.
                // Detected boards with no BoardsDef definition are ignored.
                if (r != null && r.Length > 0)
                {
                    if ((string)r[0]["Type"] == (string)src["Type"] &&
                        (decimal)r[0]["Subtype"] == (decimal)src["Subtype"])
                            continue;
                }

                BoardDef def = BoardsDef.GetBoard(this, src["Type"].ToString(),
                    (decimal)src["Subtype"]);
                if (def == null)
                    continue;

                si = new SynchronizeItem();
                si.m_Def = def;
                si.m_Board = (decimal)src["Key_Board"];
                m_SynchronizeListDet.Add(si);
            }

            SynchronizeDone2();
        }


        /// <summary>
        /// Removals run before additions, so a board whose type changed is deleted first and then
        /// inserted with its detected definition. Each RemoveBoard or AddBoard call passes this
        /// method as its callback, which pops the next item.
        /// </summary>
        private void SynchronizeDone2()
        {
            if (m_SynchronizeListCfg.Count > 0)
            {
                decimal board = m_SynchronizeListCfg[0];
                m_SynchronizeListCfg.Remove(board);
                // delete_ports is true here, so CC ports of the removed board are deleted, LAN
                // ports included, except at position 0/0/0.
                RemoveBoard(m_SynchronizeRack, m_SynchronizeCase, (int)board, true, SynchronizeDone2);
                return;
            }

            if (m_SynchronizeListDet.Count > 0)
            {
                SynchronizeItem si = m_SynchronizeListDet[0];
                m_SynchronizeListDet.Remove(si);
                // In a case above 0, only board types accepted by IsAllowedForExtender are added;
                // others are dropped and the loop continues. Case 0 adds every detected board.
                if(m_SynchronizeCase > 0 && !IsAllowedForExtender(si.m_Def))
                {
                    // Ingore this board of extension port
                    SynchronizeDone2();
                    return;
                }

                AddBoard(m_SynchronizeRack, m_SynchronizeCase, (int)si.m_Board, si.m_Def, 
                    m_SynchronizePortAttr, SynchronizeDone2);
                return;
            }

            if(m_SynchronizeDone != null)
                m_SynchronizeDone();
        }

        /// <summary>
        /// Returns true only for the BoardType values listed; every other type gives false.
        /// </summary>
        private bool IsAllowedForExtender(BoardDef def)
        {
            switch (def.Type)
            {
                case BoardType.Rele4Aux4:
                case BoardType.Rele8Aux4:
                case BoardType.Rele8Aux8:
                case BoardType.Avl8:
                case BoardType.Avl4Asl4:

                case BoardType.Tc35Gsm1:
                case BoardType.Tc35Gsm2:
                case BoardType.Tc35Gsm4:
                case BoardType.Tc35Gsm1Data:
                case BoardType.Tc35Gsm2Data:
                case BoardType.Tc35Gsm4Data:

                case BoardType.Mc55Gsm1:
                case BoardType.Mc55Gsm2:
                case BoardType.Mc55Gsm4:
                case BoardType.Mc55Gsm1Data:
                case BoardType.Mc55Gsm2Data:
                case BoardType.Mc55Gsm4Data:

                case BoardType.SierraUmts1:
                case BoardType.SierraUmts2:
                case BoardType.SierraUmts4:

                    return true;
            }

            return false;
        }

        #endregion

        public delegate void BoardsBoolDone(bool value);
    }
}
