/*
 * Fills a ListBox with the current station's profiles for the current user, and publishes the
 * selected entry's ids to the view. SetData joins station-profile rows whose Stations_ParentTabId
 * equals StationId with user-profile rows whose Users_KeyId is that profile's key and whose
 * Users_ParentTabId equals UserId. It adds one item per matching pair, labelled with the user
 * row's Name. After a rebuild, the earlier selection is restored by its station and key; with no
 * selection, the provided parameters are set to null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Stations
{
    public class AssignStationProfiles : DbAssignCommon
    {
        /// <summary>
        /// AddPar handles for the station-profile and user-profile parameters, used with GetPar.
        /// </summary>
        int m_StationProfilesPar;
        int m_UserProfilesPar;
        ListBox m_Listbox;

        public AssignStationProfiles(StationProfilesList station_profiles_list,
                                        ListBox list,
                                        int userProfile,
                                        int stationProfile)
            : base(station_profiles_list)
        {
            m_StationProfilesPar = AddPar(stationProfile, true,
                new DbAssignColumn("Stations_ParentTabId", typeof(decimal)),
                new DbAssignColumn("Stations_KeyId", typeof(decimal)),
                new DbAssignColumn("PropertiesId", typeof(decimal)));

            m_UserProfilesPar = AddPar(userProfile, true,
                new DbAssignColumn("Users_ParentTabId", typeof(decimal)),
                new DbAssignColumn("Users_KeyId", typeof(decimal)),
                new DbAssignColumn("Name", typeof(string)));

            m_Listbox = list;
            m_Listbox.SelectedIndexChanged += new EventHandler(m_Listbox_SelectedIndexChanged);
            m_Listbox.Items.Clear();
        }

        private void m_Listbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow row = GetSelectedRow();
            if (row == null)
            {
                ClearProvided();
                return;
            }
            SetProvided(row);
        }

        /// <summary>
        /// Here "no selection" means null parameters, not -1.
        /// </summary>
        private void ClearProvided()
        {
            m_View.ProvidedUpdateBegin();
            m_View.SetProvidedPar("StationProfileId", null);
            m_View.SetProvidedPar("StationId", null);
            m_View.SetProvidedPar("PropertiesId", null);
            m_View.ProvidedUpdateEnd();
        }

        private void SetProvided(DataRow row)
        {
            m_View.ProvidedUpdateBegin();
            // StationProfileId comes from Stations_KeyId, and StationId from Stations_ParentTabId
            // of the station-profile row.
            m_View.SetProvidedPar("StationProfileId", (decimal)row["Stations_KeyId"]);
            m_View.SetProvidedPar("StationId", (decimal)row["Stations_ParentTabId"]);
            m_View.SetProvidedPar("PropertiesId", (decimal)row["PropertiesId"]);
            m_View.ProvidedUpdateEnd();
        }

        public DataRow GetSelectedRow()
        {
            if (m_Listbox.SelectedItem == null)
                return null;
            return ((StationListItem)m_Listbox.SelectedItem).m_Row;
        }

        public override void SetData(SetDataEvent e)
        {
            StationListItem original_row = null;
            if (m_Listbox.SelectedItem != null)
                original_row = (StationListItem)m_Listbox.SelectedItem;

            m_Listbox.Items.Clear();

            // With no StationId the list stays empty and the parameters are cleared.
            if (m_View.GetProvidedPar("StationId") == null)
            {
                m_Listbox_SelectedIndexChanged(null, null);
                return;
            }

            DataView stu;
            DataView su;

            // The formatted parameter text is placed directly into the Select filters. For
            // example, StationId 12 and UserId 3 give "Stations_ParentTabId=12" and "... AND
            // Users_ParentTabId=3".
            string Id = m_View.m_Accessor.FormatParam("Par(StationId)");
            string Id_usr = m_View.m_Accessor.FormatParam("Par(UserId)");
            su = GetPar(m_StationProfilesPar);
            stu = GetPar(m_UserProfilesPar);
            if (su == null || stu == null || Id == null || Id_usr == null)
            {
                m_Listbox_SelectedIndexChanged(null, null);
                return;
            }

            DataRow[] stun = su.Table.Select("Stations_ParentTabId=" + Convert.ToString(Id));
            foreach (DataRow row_1 in stun)
            {
                DataRow[] station_users = stu.Table.Select("Users_KeyId=" + Convert.ToString(row_1["Stations_KeyId"])
                                                            + " AND Users_ParentTabId=" + Convert.ToString(Id_usr));
                foreach (DataRow row_2 in station_users)
                {
                    // The item stores the station-profile row but takes its label from the
                    // user-profile row. A profile with several matching user rows appears several
                    // times.
                    m_Listbox.Items.Add(new StationListItem((string)row_2["Name"], row_1));
                }
            }

            if (original_row != null)
            {
                foreach (StationListItem item in m_Listbox.Items)
                {
                    // Boxed values are compared with Equals, so the types must match as well as
                    // the values; the first matching item wins.
                    if (item.m_Row["Stations_ParentTabId"].Equals(original_row.m_Row["Stations_ParentTabId"]) &&
                        item.m_Row["Stations_KeyId"].Equals(original_row.m_Row["Stations_KeyId"]))
                    {
                        m_Listbox.SelectedItem = item;
                        break;
                    }
                }
            }

            // When nothing was reselected, the handler is called explicitly so the view gets
            // cleared parameters.
            if (m_Listbox.SelectedIndex < 0)
            {
                m_Listbox_SelectedIndexChanged(null, null);
            }
        }
    }

    /// <summary>
    /// ListBox entry pairing a display label with its station-profile row; ToString supplies the
    /// label the ListBox shows.
    /// </summary>
    public class StationListItem
    {
        public string m_Text;
        public DataRow m_Row;

        public StationListItem(string text, DataRow row)
        {
            m_Row = row;
            m_Text = text;
        }

        public override string ToString()
        {
            return m_Text;
        }
    }
}
