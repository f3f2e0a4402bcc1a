/*
 * Lets the user pick the provisioning server that a scheduled sync task refers to, using a combo
 * box tied to the Reference column of the task's first row. The constructor registers a server
 * parameter (Id, Name) and a task parameter (Id, Reference), then hooks the combo's selection
 * event. SetData fills the combo once: an "all servers" entry with id -1 comes first, then each
 * server, and the entry whose id equals Reference is selected. The selection handler writes the
 * chosen id back into Reference, and m_Updating stops SetData's own filling from triggering that
 * write-back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Misc.Scheduler
{
    public class CCAssignSyncServerProv : DbAssignCommon
    {
        /// <summary>
        /// True only while SetData fills and selects, so the selection handler ignores the changes
        /// this causes.
        /// </summary>
        private bool m_Updating;

        private int m_ProvSvrPar;
        private int m_SchedTaskPar;
        private Label m_CaptionServer;
        private ComboBox m_ComboServer;

        public CCAssignSyncServerProv(DbBasicView view, Label caption_server, ComboBox combo_server, int schedTask_par, int provServer_par)
            : base(view)
        {
            // The returned value is the key later passed to GetPar to fetch this parameter's
            // DataView.
            m_ProvSvrPar = AddPar(provServer_par, true, new DbAssignColumn("Id", typeof(Decimal)), new DbAssignColumn("Name", typeof(String)));
            m_SchedTaskPar = AddPar(schedTask_par, true, new DbAssignColumn("Id", typeof(Decimal)), new DbAssignColumn("Reference", typeof(Decimal)));
            m_CaptionServer = caption_server;
            m_ComboServer = combo_server;
            m_ComboServer.SelectedIndexChanged += m_ComboServer_SelectedIndexChanged;
            SetControls(true);
        }

        public override void SetData(SetDataEvent e)
        {
            DataView taskSyncs = GetPar(m_SchedTaskPar);
            if (taskSyncs == null) return;
            DataView servers = GetPar(m_ProvSvrPar);
            if (servers == null) return;
            // A filled combo means an earlier call already built the list, so later data refreshes
            // keep both the list and the current choice.
            if (m_ComboServer.Items.Count > 0) return;

            m_Updating = true;

            // dummy
            CCServerItem ccSitem = new CCServerItem(null, 0);

            CCServerItem itemAll = new CCServerItem(National.GetText("PROV_SERVER_ALL"), -1);
            m_ComboServer.Items.Add(itemAll);
            // Only row 0 of the task view is read, so that view must hold at least one row. For
            // example, Reference -1 selects the all entry and Reference 7 selects the server whose
            // Id is 7.
            if (-1 == (decimal)taskSyncs[0].Row["Reference"])
                ccSitem = itemAll;

            foreach (DataRowView rowView in servers)
            {
                Decimal id = (Decimal)rowView["Id"];

                CCServerItem item = new CCServerItem((String)rowView["Name"], id);
                m_ComboServer.Items.Add(item);
                if (id == (decimal)taskSyncs[0].Row["Reference"])
                    ccSitem = item;
            }

            // If no id matched, ccSitem is still the placeholder created above, which was never
            // added to Items.
            m_ComboServer.SelectedItem = ccSitem;

            m_Updating = false;
            SetControls(true);
        }

        private void m_ComboServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Updating) return;
            if (m_ComboServer.SelectedItem == null) return;

            CCServerItem item = (CCServerItem)m_ComboServer.SelectedItem;

            DataView taskSyncs = GetPar(m_SchedTaskPar);
            if (taskSyncs == null) return;

            // Choosing the all entry stores -1, the value SetData maps back to that entry.
            taskSyncs[0].Row["Reference"] = item.m_Id;
        }

        private void SetControls(bool enabled)
        {
            m_ComboServer.Enabled = enabled;
            m_CaptionServer.Enabled = enabled;
        }
    }

    public class CCServerItem
    {
        public string m_Text;
        public decimal m_Id;

        public CCServerItem(string text, decimal id)
        {
            m_Text = text;
            m_Id = id;
        }

        override public String ToString()
        {
            return m_Text;
        }
    }
}
