/*
 * Turns several data parameters into a list of status items shown in a ControlListContainer. The
 * AssignEvents constructor registers six parameters with their column layouts. On each SetData
 * pass it reads them and, for each EventItemType, either adds or updates one item or removes it.
 * Warning cases add to an error count, and ShowEvents is raised when that count is above zero. The
 * hardware check compares configured and detected boards in both directions by rack, case and
 * board key. EventItemList requests the parameters by name in Init, builds the AssignEvents over
 * its list container, and offers SetData, visibility and reload to its owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wrapper;
using System.Windows.Forms;
using System.Data;
using CommonUtils;
using System.Drawing;

namespace VeldeNor
{
    public class AssignEvents : DbAssignCommon
    {
        /// <summary>
        /// Each value identifies at most one item in the list, because SetItem reuses the item that
        /// GetItem finds for the type.
        /// </summary>
        public enum EventItemType
        {
            NsRackState,
            NsServiceMode,
            NsCpuSerial,
            DisableCalls,
            Licenses,
            NsDetectedHwNotMatch
        }

        private ControlListContainer m_List;
        /// <summary>
        /// Handles returned by AddPar and later passed to GetPar in SetData to get each parameter's
        /// current DataView.
        /// </summary>
        private int m_NsRackDet;
        private int m_NsRackCfg;
        private int m_CctGlobal;
        private int m_LicFeatures;
        private int m_NsBoardsDet;
        private int m_NsBoardsCfg;

        public AssignEvents(DbBasicView view, ControlListContainer list, int nsRackDet, int nsRackCfg, int cctGlobal, int licFeatures, int nsBoardsDet, int nsBoardsCfg)
            : base(view)
        {
            // The casts in SetData and SolveIfHwMatch expect the column types declared here, such
            // as bool for Enable and decimal for the keys, Qty and Subtype.
            m_NsRackDet = AddPar(nsRackDet, true, new DbAssignColumn("State", typeof(string)));
            m_NsRackCfg = AddPar(nsRackCfg, true, new DbAssignColumn("Enable", typeof(bool)));
            m_CctGlobal = AddPar(cctGlobal, true, new DbAssignColumn("Flags_DISABLE_CALLS", typeof(bool)));
            m_LicFeatures = AddPar(licFeatures, true, new DbAssignColumn("Qty", typeof(decimal)), new DbAssignColumn("RequestedQty", typeof(decimal)));
            m_NsBoardsDet = AddPar(nsBoardsDet, true, new DbAssignColumn("Type", typeof(string)), new DbAssignColumn("Subtype", typeof(decimal)), new DbAssignColumn("Key_Rack", typeof(decimal)), new DbAssignColumn("Key_Case", typeof(decimal)), new DbAssignColumn("Key_Board", typeof(decimal)), new DbAssignColumn("Serial", typeof(string)));
            m_NsBoardsCfg = AddPar(nsBoardsCfg, true, new DbAssignColumn("Type", typeof(string)), new DbAssignColumn("Subtype", typeof(decimal)), new DbAssignColumn("Key_Rack", typeof(decimal)), new DbAssignColumn("Key_Case", typeof(decimal)), new DbAssignColumn("Key_Board", typeof(decimal)));
            AddControl(list);
            m_List = list;
        }

        /// <summary>
        /// Raised only at the end of SetData and only when at least one warning was counted, so
        /// subscribers are not told when items are cleared.
        /// </summary>
        public event WrapperVoidDel ShowEvents;

        public override void SetData(SetDataEvent e)
        {
            int errorCount = 0;

            DataView dvNsDet = GetPar(m_NsBoardsDet);
            if (dvNsDet != null && dvNsDet.Count > 0)
            {
                // Only the first row whose Type is exactly "CPUOMAP" supplies the serial, and this
                // informational item never adds to the error count.
                IEnumerable<DataRowView> rowsCpuOMAP = dvNsDet.Cast<DataRowView>().Where(rowView => rowView["Type"].ToString() == "CPUOMAP");
                if (rowsCpuOMAP.Count() > 0)
                {
                    string strSerial = rowsCpuOMAP.ElementAt(0)["Serial"].ToString();
                    if (strSerial == null)
                    {
                        strSerial = string.Empty;
                    }
                    SetItem(EventItemType.NsCpuSerial, string.Format(National.GetText("EVENT_LIST_NS_CPU_SERIAL_NUMBER"), strSerial), EventItem.IconType.Information);
                }
                else
                {
                    DeleteItem(EventItemType.NsCpuSerial);
                }
            }
            else
            {
                DeleteItem(EventItemType.NsCpuSerial);
            }

            DataView dvNsCfg = GetPar(m_NsRackCfg);
            if (dvNsCfg != null && dvNsCfg.Count > 0)
            {                
                // A DBNull in Enable would make this cast throw. Enable false means service mode
                // is on, which counts as a warning.
                bool enable = (bool)dvNsCfg[0]["Enable"];
                if (!enable)
                {
                    errorCount++;
                }
                // The text keys are inverted on purpose: Enable true shows the SERVICE_MODE_OFF
                // text with an information icon.
                EventItem e_NsServiceMode = SetItem(EventItemType.NsServiceMode, National.GetText(enable ? "EVENT_LIST_NS_SERVICE_MODE_OFF" : "EVENT_LIST_NS_SERVICE_MODE_ON"), enable ? EventItem.IconType.Information : EventItem.IconType.Exclamation);                
                // The colour is set in both cases because the item is reused, so black has to
                // overwrite a red left by an earlier pass.
                e_NsServiceMode.label1.ForeColor = enable ? Color.Black : Color.Red;
            }
            else
            {
                DeleteItem(EventItemType.NsServiceMode);
            }

            DataView dvNsRackDet = GetPar(m_NsRackDet);
            if (dvNsRackDet != null && dvNsRackDet.Count > 0)
            {
                string state = dvNsRackDet[0]["State"].ToString();
                // Any state other than exactly "RUN" raises a warning whose text includes the
                // state, and "RUN" removes the item.
                if (state != "RUN")
                {
                    errorCount++;
                    SetItem(EventItemType.NsRackState, string.Format(National.GetText("EVENT_LIST_NS_RACK_STATE"), state), EventItem.IconType.Exclamation);
                }
                else
                {
                    DeleteItem(EventItemType.NsRackState);
                }
            }
            else
            {
                DeleteItem(EventItemType.NsRackState);
            }

            DataView dvCctGlobal = GetPar(m_CctGlobal);
            if (dvCctGlobal != null && dvCctGlobal.Count > 0)
            {
                bool dc = (bool)dvCctGlobal[0]["Flags_DISABLE_CALLS"];
                if (dc)
                {
                    errorCount++;
                    EventItem e_dc = SetItem(EventItemType.DisableCalls, National.GetText("EVENT_LIST_DISABLE_CALLS"), EventItem.IconType.Exclamation);
                    // No reset to black is needed, because this item exists only while the flag is
                    // set and is deleted otherwise.
                    e_dc.label1.ForeColor = Color.Red;
                }
                else
                {
                    DeleteItem(EventItemType.DisableCalls);
                }
            }
            else
            {
                DeleteItem(EventItemType.DisableCalls);
            }

            DataView dvLicFeatures = GetPar(m_LicFeatures);
            if (dvLicFeatures != null && dvLicFeatures.Count > 0)
            {
                bool exists = false;
                foreach (DataRowView drv in dvLicFeatures)
                {
                    decimal qty = (decimal)drv["Qty"];
                    decimal requestedQty = (decimal)drv["RequestedQty"];
                    // Counts as a shortage only when Qty is above -1 and below RequestedQty. For
                    // example, Qty 2 with RequestedQty 5 warns, while Qty -1 with RequestedQty 5
                    // is skipped. One such row is enough.
                    if (qty > -1 && qty < requestedQty)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists)
                {
                    errorCount++;
                    SetItem(EventItemType.Licenses, National.GetText("EVENT_LIST_LICENCES"), EventItem.IconType.Exclamation);
                }
                else
                {
                    DeleteItem(EventItemType.Licenses);
                }
            }
            else
            {
                DeleteItem(EventItemType.Licenses);
            }

            DataView dvBoardsDet, dvBoardsCfg;

            dvBoardsDet = GetPar(m_NsBoardsDet);
            dvBoardsCfg = GetPar(m_NsBoardsCfg);            
            // Unlike the other checks, empty views are still compared. If configuration is empty
            // and a detected board other than NOT_DETECTED exists, the second pass fails and a
            // warning is shown.
            if (dvBoardsDet != null && dvBoardsCfg != null)
            {
                // The first pass needs every configured board to be detected at the same keys with
                // the same Type and Subtype, so a configured board reported as NOT_DETECTED is a
                // mismatch. The second pass needs every detected board, skipping NOT_DETECTED
                // rows, to be configured.
                bool match = SolveIfHwMatch(dvBoardsCfg, dvBoardsDet, false);
                if (match)
                {
                    match = SolveIfHwMatch(dvBoardsDet, dvBoardsCfg, true);
                }
                if (!match)
                {
                    errorCount++;
                    SetItem(EventItemType.NsDetectedHwNotMatch, National.GetText("EVENT_LIST_NS_HW_NOT_MATCH"), EventItem.IconType.Exclamation);
                }
                else
                {
                    DeleteItem(EventItemType.NsDetectedHwNotMatch);
                }
            }
            else
            {
                DeleteItem(EventItemType.NsDetectedHwNotMatch);
            }

            // The check against null avoids invoking an event that has no subscribers.
            if (errorCount > 0 && ShowEvents != null)
            {
                ShowEvents();
            }
        }

        /// <summary>
        /// Returns false at the first row of view1 with no matching counterpart in view2. Type and
        /// Subtype are compared with object Equals on the boxed values, so decimals compare by
        /// value and two DBNulls count as equal.
        /// </summary>
        private bool SolveIfHwMatch(DataView view1, DataView view2, bool ingnoreNotDetectedBoardTypes)
        {
            foreach (DataRowView drv in view1)
            {
                if (ingnoreNotDetectedBoardTypes && drv["Type"].ToString() == "NOT_DETECTED")
                    continue;

                // These casts throw if a key column holds DBNull.
                decimal key_Rack = (decimal)drv["Key_Rack"];
                decimal key_Case = (decimal)drv["Key_Case"];
                decimal key_Board = (decimal)drv["Key_Board"];
                DataRowView drv1 = FindBoard(view2, key_Rack, key_Case, key_Board);

                if (drv1 == null || !(drv1["Type"].Equals(drv["Type"]) && drv1["Subtype"].Equals(drv["Subtype"])))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first row whose three keys all equal the given ones, or null. Any further
        /// rows with the same keys are ignored.
        /// </summary>
        private DataRowView FindBoard(DataView boards, decimal key_rack, decimal key_case, decimal key_board)
        {
            IEnumerable<DataRowView> rows = boards.Cast<DataRowView>().Where(rowView =>
                (decimal)rowView["Key_Rack"] == key_rack &&
                (decimal)rowView["Key_Case"] == key_case &&
                (decimal)rowView["Key_Board"] == key_board);
            if (rows.Count() == 0)
            {
                return null;
            }
            return rows.ElementAt(0);
        }

        /// <summary>
        /// Reusing an existing item keeps its place in the list. A new item is appended, so the
        /// list order follows the order in which items were first raised.
        /// </summary>
        private EventItem SetItem(EventItemType itemEventType, string text, EventItem.IconType iconType)
        {
            EventItem ei = GetItem(itemEventType);
            if (ei == null)
            {
                ei = new EventItem(itemEventType);
                m_List.Items.Add(ei);
            }
            ei.Text = text;
            ei.Icon = iconType;

            return ei;
        }

        /// <summary>
        /// Does nothing when no item of this type is present.
        /// </summary>
        private void DeleteItem(EventItemType itemEventType)
        {
            EventItem ei = GetItem(itemEventType);
            if (ei != null)
            {
                m_List.Items.Remove(ei);
            }
        }

        /// <summary>
        /// Scans the list in a linear pass for the first item whose m_EventType matches.
        /// </summary>
        private EventItem GetItem(EventItemType itemEventType)
        {
            for (int i = 0; i < m_List.Items.Count; i++)
            {
                EventItem ei = (EventItem)m_List.Items[i];
                if (ei.m_EventType == itemEventType)
                {
                    return ei;
                }
            }
            return null;
        }
    }

    public partial class EventItemList : DbBasicView
    {
        public event WrapperVoidDel ShowEvents;

        private AssignEvents m_Assign;

        public EventItemList()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // The parameter names and column lists requested here must match the columns that the
            // AssignEvents constructor declares and SetData reads.
            m_Assign = new AssignEvents(this, controlListContainer1, AddNeededPar("NS_RACK_DET", "", "State"), AddNeededPar("NS_RACK_CFG", "", "Enable"),
                AddNeededPar("CCT_GLOBAL", "", "Flags_DISABLE_CALLS"), AddNeededPar("LIC_FEATURES", "", "", "Flags_PUBLIC", null),
                AddNeededPar("NS_BOARD_DET", null, "Serial,Type,Subtype,Key_Rack,Key_Case,Key_Board"), AddNeededPar("NS_BOARD_CFG", null, "Type,Subtype,Key_Rack,Key_Case,Key_Board"));
            // The delegate value is copied at this point, so handlers attached to
            // EventItemList.ShowEvents after Init are not forwarded, and nothing is attached if it
            // is null here.
            m_Assign.ShowEvents += ShowEvents;
            AddAssign(m_Assign);
        }

        public void SetVisible(bool vis)
        {
            controlListContainer1.Visible = vis;
        }

        public void SetData()
        {
            // Passing null is accepted because AssignEvents.SetData never reads its argument.
            m_Assign.SetData(null);
        }

        public void Refill()
        {
            controlListContainer1.Reload();
        }
    }
}
