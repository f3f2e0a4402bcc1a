/*
 * Adds NS rules to the network interface list. LAN-role rows are named "LAN". VOIP-role rows are
 * named after the board that owns the LAN port with the same virtual address. The constructor adds
 * PortId and BoardId columns to the interface table and caches NS_PORT_CFG and NS_BOARD_CFG with
 * their column positions. FillRowDep fills one interface row from these tables. TablesChanged
 * keeps the rows in step when a port or board row is added, edited or deleted, finding the
 * affected interface row through the stored PortId or BoardId; changes to other tables go to the
 * base class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;
using AdminAPI;
using AdminAPI.Net;

namespace BraviLor
{
    /// <summary>
    /// This class relies on the resolving of PORT_CFG, i.e. VirtAddr. 
    /// This resolving must take place before and has been relocated to NsPortNameDep
    /// Relocated due to lock architecture problem
    /// </summary>
    class ParNsNetItfs : ParNetInterfaces
    {
        /// <summary>
        /// Set once in the constructor. TablesChanged compares these by reference to tell which
        /// table an event came from.
        /// </summary>
        private DataTable m_Table_NS_PORT_CFG;
        private DataTable m_Table_NS_BOARD_CFG;

        /// <summary>
        /// Ordinals are looked up once so rows are indexed by position. PortId and BoardId are the
        /// two columns this class adds to m_Table.
        /// </summary>
        private int m_PosItfPortId;
        private int m_PosItfBoardId;
        private int m_PosPortKeyType;
        private int m_PosPortKeyId;
        private int m_PosPortBoard;
        private int m_PosPortVirt;
        private int m_PosBoardId;
        private int m_PosBoardPos;


        /// <param name="filter">Filter from the unique view.
        /// The unique view are demanded to create a new resolver one for every time it is called.
        /// The resolver contains also the views filter.
        /// </param>
        public ParNsNetItfs(DbBasicView view, string filter) : base(view,filter)
        {
           
            // m_TablesOK stays false on each early return below. It becomes true only when both
            // tables and both Key_Board columns are found.
            m_TablesOK=false;
            AddTab("NS_PORT_CFG","Key_Board","VirtAddr"); 
            AddTab("NS_BOARD_CFG","Key_Board","Type"); 

            // For VOIP rows these hold the LAN port's PhysKey_Id and the board Id. TablesChanged
            // uses them to find the interface row when a port or board changes.
            m_PosItfPortId=m_Table.Columns.Add("PortId",typeof(decimal)).Ordinal;
            m_PosItfBoardId=m_Table.Columns.Add("BoardId",typeof(decimal)).Ordinal;

            m_Table_NS_PORT_CFG=GetTable("NS_PORT_CFG");
            m_Table_NS_BOARD_CFG=GetTable("NS_BOARD_CFG");
            if(m_Table_NS_PORT_CFG==null || m_Table_NS_BOARD_CFG==null)
            {
                return;
            }
            m_PosPortKeyType=m_Table_NS_PORT_CFG.Columns.IndexOf("PhysKey_Type");
            m_PosPortKeyId=m_Table_NS_PORT_CFG.Columns.IndexOf("PhysKey_Id");
            m_PosPortBoard=m_Table_NS_PORT_CFG.Columns.IndexOf("Key_Board");
            m_PosPortVirt=m_Table_NS_PORT_CFG.Columns.IndexOf("VirtAddr");
            m_PosBoardId=m_Table_NS_BOARD_CFG.Columns.IndexOf("Id");
            m_PosBoardPos=m_Table_NS_BOARD_CFG.Columns.IndexOf("Key_Board");
            if(m_PosPortBoard<0 || m_PosBoardPos<0)
            {
                return;
            }
            m_TablesOK=true;
        }				

        /// <summary>
        /// Requests the NS_PORT_CFG rows and the Id, Key_Board and Type columns of NS_BOARD_CFG
        /// that FillRowDep and TablesChanged read.
        /// </summary>
        protected override void CacheDepData()
        {
            ReadRows("NS_PORT_CFG","LAN");
            ReadColumns("NS_BOARD_CFG","Id,Key_Board,Type");
        }

        /// <summary>
        /// Returns true once the row has a name. Any role other than LAN or VOIP returns false. So
        /// does a VOIP lookup that does not find exactly one port and then exactly one board, and
        /// the row is left unchanged.
        /// </summary>
        protected override bool FillRowDep(DataRow row)
        {
            DataRow[] row_NS_PORT_CFG;
            DataRow[] row_NS_BOARD_CFG;
            decimal iBoard;
            switch((string)row[m_PosRole])
            {
                case "LAN":
                    row[m_PosName]="LAN";
                    return true;
                case "VOIP":
                    // Example: an interface with VirtAddr 5 matches the LAN port with VirtAddr 5.
                    // If that port has Key_Board 3 and PhysKey_Id 12, the board with Id 3 is
                    // looked up. If that board's Key_Board is 2, the row gets Name "VoIP-2",
                    // PortId 12 and BoardId 3.
                    row_NS_PORT_CFG=m_Table_NS_PORT_CFG.Select("PhysKey_Type='LAN' AND VirtAddr=" + row[m_PosVirtAddr].ToString());
                    if(row_NS_PORT_CFG!=null && row_NS_PORT_CFG.Length==1)
                    {
                        // The port's Key_Board value is matched against NS_BOARD_CFG.Id, while the
                        // name uses the board's own Key_Board.
                        iBoard=(decimal)row_NS_PORT_CFG[0][m_PosPortBoard];
                        row_NS_BOARD_CFG=m_Table_NS_BOARD_CFG.Select("Id=" + iBoard.ToString());
                        if(row_NS_BOARD_CFG!=null && row_NS_BOARD_CFG.Length==1)
                        {
                            row[m_PosName]="VoIP-" + row_NS_BOARD_CFG[0][m_PosBoardPos].ToString();  
                            row[m_PosItfPortId]=(decimal)row_NS_PORT_CFG[0][m_PosPortKeyId];
                            row[m_PosItfBoardId]=iBoard;
                            return true;
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// PORT_CFG.PhysKey_Id will never change,  or change very often.
        /// The view of itself will ensure that filter checking and etcetera 
        /// will be done again. 
        /// </summary>
        public override void TablesChanged(DbNeededPar.ChangedEvent chEvent)
        {
            // If there is a change in BOARD_CFG we need to check for a VoIP;
            if(chEvent.Row.Table==m_Table_NS_BOARD_CFG)
            {
                // For edits and deletes the board Id is read from the original version when there
                // is one. That way a changed Id still finds the interface row that was filled with
                // the old value. A row with neither version is ignored.
                if(chEvent.Type!=DbNeededPar.ChangedEventType.Add)
                {
                    decimal BoardId;
                    if(chEvent.Row.HasVersion(DataRowVersion.Original))
                    {
                        BoardId=(decimal)chEvent.Row[m_PosBoardId,DataRowVersion.Original];
                    }
                    else if(chEvent.Row.HasVersion(DataRowVersion.Current))
                    {
                        BoardId=(decimal)chEvent.Row[m_PosBoardId];
                    }
                    else
                    {
                        return;
                    }
                    // Only the first VOIP row with this BoardId is handled. The loop must stop
                    // after a delete, because AcceptChanges removes the row from the collection
                    // being enumerated.
                    foreach(DataRow row in m_Table.Rows)
                    {
                        if((string)row[m_PosRole]=="VOIP")
                        {
                            if((decimal)row[m_PosItfBoardId]==BoardId)
                            {
                                // Found row in NetInterfaces
                                if(chEvent.Type==DbNeededPar.ChangedEventType.Delete)
                                {
                                    // We are informed that the NS_BOARD_CFG row is to be deleted
                                    row.Delete();
                                    // AcceptChanges removes the deleted row from m_Table at once,
                                    // instead of leaving it marked as deleted.
                                    m_Table.AcceptChanges();
                                }
                                else
                                {
                                    // We are informed that the NS_BOARD_CFG row has beed edited
                                    FillRowDep(row);
                                }
                                break;
                            }
                        }
                    }
                }
                else  //Row has been added,  we have to investigate where the match
                {
                    // A new board can make existing LAN ports resolvable, so interface rows are
                    // looked up through that board's ports.
                    RowAddedBoardCfg(chEvent);
                    return;
                }
            }
            else if(chEvent.Row.Table==m_Table_NS_PORT_CFG)
            {
                string PhysKey_Type;
                decimal PhysKey_Id;
                // As for boards, the original values are preferred so an edited key still finds
                // the row filled with the old PhysKey_Id.
                if(chEvent.Row.HasVersion(DataRowVersion.Original))
                {
                    PhysKey_Type=(string)chEvent.Row[m_PosPortKeyType,DataRowVersion.Original];
                    PhysKey_Id=(decimal)chEvent.Row[m_PosPortKeyId,DataRowVersion.Original];
                }
                else if(chEvent.Row.HasVersion(DataRowVersion.Current))
                {
                    PhysKey_Type=(string)chEvent.Row[m_PosPortKeyType];
                    PhysKey_Id=(decimal)chEvent.Row[m_PosPortKeyId];
                }
                else
                {
                    return;
                }
                // Only LAN ports feed VOIP names, so events for other port types are dropped.
                if(PhysKey_Type!="LAN")
                {
                    return; 
                }

                if(chEvent.Type!=DbNeededPar.ChangedEventType.Add)
                {

                    // Same pattern as the board branch, keyed by PortId; the break is again
                    // required after the delete changes m_Table.Rows.
                    foreach(DataRow row in m_Table.Rows)
                    {
                        if((string)row[m_PosRole]=="VOIP")
                        {
                            if((decimal)row[m_PosItfPortId]==PhysKey_Id)
                            {
                                // Found row in NetInterfaces
                                if(chEvent.Type==DbNeededPar.ChangedEventType.Delete)
                                {
                                    row.Delete();
                                    m_Table.AcceptChanges();
                                }
                                else
                                {
                                    FillRowDep(row);
                                }
                                break;
                            }
                        }
                    }
                }
                else  //Row has been added,  we have to investigate where the match
                {
                    RowAddedPortCfg(chEvent);
                    return;
                }
            }
            else
            {
                // Changes to any other table are left to the base class.
                base.TablesChanged(chEvent);
            }
        }

        private void RowAddedBoardCfg(DbNeededPar.ChangedEvent chEvent)
        {
            // Ports refer to a board by its Id through Key_Board, the same link FillRowDep
            // follows.
            DataRow[] rows_NS_PORT_CFG=m_Table_NS_PORT_CFG.Select("Key_Board=" + chEvent.Row[m_PosBoardId].ToString());
            DataRow[] rows_itfs;
            if(rows_NS_PORT_CFG==null)
            {
                return;
            }
            foreach(DataRow rowPort in rows_NS_PORT_CFG)
            {
                if((string)rowPort[m_PosPortKeyType]!="LAN")
                {
                    continue;
                }
                rows_itfs=m_Table_NET_INTERFACES.Select("VirtAddr=" + rowPort[m_PosPortVirt].ToString());
                // Only an unambiguous match, exactly one interface row with the port's VirtAddr,
                // is passed to CreateRow.
                if(rows_itfs!=null && rows_itfs.Length==1)
                {
                    CreateRow(rows_itfs[0]);
                }
            }
        }

        private void RowAddedPortCfg(DbNeededPar.ChangedEvent chEvent)
        {
            // Reached only for LAN ports. The interface row with the same VirtAddr is passed to
            // CreateRow when exactly one exists.
            DataRow[] rows_itfs=m_Table_NET_INTERFACES.Select("VirtAddr=" + chEvent.Row[m_PosPortVirt].ToString());
            if(rows_itfs!=null && rows_itfs.Length==1)
            {
                CreateRow(rows_itfs[0]);
            }
        }
    }

}
