/*
 * Shows or hides a Boards control depending on whether the SIM number formatted from a parameter
 * string appears in the SimNum column of the first registered data source. It also sets the
 * label's tag to a detected or not-detected key to match. The constructor registers the data
 * sources and starts with the boards hidden. SetData runs the lookup, and SetTag follows every
 * outcome.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace BraviLor.Sim
{
    public class AssignSimBoards : DbAssignCommon
    {
        Boards m_Boards;
        Label m_Label;

        string m_Par;
        int m_Gsmt_info;

        int m_Ns_port_cfg;

        public AssignSimBoards(DbBasicView view, int gsmt_info, int ns_port_cfg, 
            string par, Boards boards, Label label)
            : base(view)
        {
            m_Boards = boards;
            m_Label = label;
            m_Par = par;

            // AddPar returns the index that SetData later passes to GetPar to read this source.
            m_Gsmt_info = AddPar(gsmt_info, true, new DbAssignColumn("SimNum", typeof(string)));

            m_Ns_port_cfg = AddPar(ns_port_cfg, true,
                    new DbAssignColumn("VirtAddr", typeof(decimal)),
                    new DbAssignColumn("Key_Unit", typeof(decimal)),
                    new DbAssignColumn("Key_Board", typeof(decimal)),
                    new DbAssignColumn("PhysKey_Id", typeof(decimal)),
                    new DbAssignColumn("PhysKey_Type", typeof(string))
                    );

            m_Boards.Visible = false;
        }

        public override void SetData(SetDataEvent e)
        {
            WrapperVoidDel del = null;

            DataView view_gsmt = GetPar(m_Gsmt_info);
            if (view_gsmt != null)
            {
                // The stored parameter text is formatted through the view's accessor. A null or
                // empty result skips the search and falls through to hiding the boards.
                String sim = m_View.Accessor.FormatParam(m_Par);

                DataRow row_sim = null;
                if (sim != null && sim.Length != 0)
                {

                    foreach (DataRowView row_def in view_gsmt)
                    {
                        // Rows are compared by exact string equality of the cell text, so the
                        // first matching row wins and later duplicates are ignored.
                        if (row_def["SimNum"].ToString() == sim)
                        {
                            row_sim = row_def.Row;
                            m_Boards.Visible = true;

                            // SetPort receives a delegate that hides the boards whenever it is
                            // invoked.
                            if (del == null)
                                del = new WrapperVoidDel(delegate { m_Boards.Visible = false; });

                            m_Boards.SetPort((decimal)row_sim["Port"], del);
                            SetTag();
                            // Returning here skips the fallback below, which would hide the boards
                            // again.
                            return;

                        }

                    }

                }
            }

            // Reached when the source is missing, the SIM text is empty, or no row matches.
            m_Boards.Visible = false;
            SetTag();
        }

        private void SetTag()
        {
            // The tag is read from the current visibility, so SetTag must run after visibility is
            // decided.
            m_Label.Tag = m_Boards.Visible ? "NS_SIM_DETECTED_IN_HW" : "NS_SIM_NOT_DETECTED_IN_HW";
            National.SetTexts(m_Label);
        }
    }
}
