/*
 * A user control that edits one softphone station row: the terminal type, up to four extenders
 * drawn side by side, and the stored settings of single buttons. Init registers the needed
 * parameter tables, fills the combos, builds the key helpers and the two assign objects, then
 * queues reads whose completion callback ReadSpDone finds the station row in m_Row. Editing a
 * button runs ShowSoftphoneButton, optionally UserProfilesDone, then ReadDone, which shows the
 * SoftphoneButton dialog and either updates the key's row or inserts one, finishing in
 * InsertButtonDone. The combo handlers write the chosen values into m_Row and keep the extender
 * columns consistent.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using Wrapper;

#endregion

namespace AdminAPI.SP
{
    /// <summary>
    ///     Softphone muze obsahovat az 4 extendry.
    /// </summary>
    public partial class SoftphoneButtons : DbBasicView
    {
        /// <summary>
        /// Handles returned by AddNeededPar; they are passed back to GetNeededPar or to the helper
        /// objects to reach the matching table.
        /// </summary>
        private int      m_Prop;
        private int      m_RingPatterns;
        private int      m_Keys;
        private int      m_UserProfiles;
        private int      m_StationProfiles;

        /// <summary>
        /// Public because it is handed to SPAssign; DeleteSpStationDone also uses it to find the
        /// properties row.
        /// </summary>
        public int m_Properties;

        /// <summary>
        /// Images that Repaint puts into pictureBox1 to pictureBox5 from left to right; a null
        /// value clears that picture box.
        /// </summary>
        public Bitmap i_Terminal;
        public Bitmap i_Ext1;
        public Bitmap i_Ext2;
        public Bitmap i_Ext3;
        public Bitmap i_Ext4;

        /// <summary>
        /// One key helper for the terminal picture and one for each extender picture; both assign
        /// objects receive all five.
        /// </summary>
        private SPKeys           m_SPKeys;
        private SPExKeys         m_Ex0Keys;
        private SPExKeys         m_Ex1Keys;
        private SPExKeys         m_Ex2Keys;
        private SPExKeys         m_Ex3Keys;
        private SPAssign         m_SPAssign;
        private SPAssignKeys     m_SPAssignKeys;

        /// <summary>
        /// Item lists for the button dialog, emptied and rebuilt on each ShowSoftphoneButton call.
        /// </summary>
        private List<CCAddComboItem> l_Stations;
        private List<CCAddComboItem> l_Users;
        private List<CCAddComboItem> l_Ports;
        private List<CCAddComboItem> l_UserProfiles;
        private List<CCAddComboItem> l_StationProfiles;
        private List<CCAddComboItem> l_Prefixes;

        /// <summary>
        /// Keeps the dialog result between the Insert request and InsertButtonDone, which copies it
        /// into the new row.
        /// </summary>
        private SPButton m_Button;
        /// <summary>
        /// When true, ReadDone skips refreshing the assign objects after the dialog closes.
        /// </summary>
        public  bool     m_Assigned = false;
        /// <summary>
        /// The key being edited; set in ShowSoftphoneButton and read later by ReadDone and
        /// InsertButtonDone.
        /// </summary>
        public  SPKey    m_Key;
        /// <summary>
        /// The loaded station row; it stays null until ReadSpDone finds exactly one match, and
        /// every combo handler does nothing while it is null.
        /// </summary>
        public  DataRow  m_Row;

        public SoftphoneButtons()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Each call names a table, the parameter that filters it and a column; the returned
            // handle is kept for later lookups.
            m_Prop = AddNeededPar("SPT_STATIONS", "Par(SpStationId)", "");
            m_Keys = AddNeededPar("SPT_KEYS", "Par(SpStationId)", "");
            m_UserProfiles = AddNeededPar("CCT_USER_PROFILES", "Par(UserId)", "Name");
            m_StationProfiles = AddNeededPar("CCT_STATION_PROFILES", "Par(StationId)", "Name");
            m_Properties = AddNeededPar("CCT_PROPERTIES", "Par(PropertiesId)", "SpStationId");
            m_RingPatterns = AddNeededPar("CCT_RING_PATTERNS", "", "Name");

            #region Terminaly

            // The second argument of each item is the value the terminal handler writes into the
            // TerminalId column.
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_57", "ANALOG"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_58", "SIEMENS_OPTIPOINT_500_ECONOMY"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_64", "SIEMENS_OPTIPOINT_500_ADVANCE"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_60", "SIEMENS_OPTIPOINT_500_ENTRY"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_61", "SIEMENS_OPTIPOINT_500_BASIC"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_62", "SIEMENS_OPTIPOINT_500_STANDARD"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_63", "ISDN"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_59", "GSM"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_65", "IP"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_95", "SIEMENS_OPTISET_E_ADVANCE_PLUS"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_96", "SIEMENS_OPTISET_E_STANDARD"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_97", "SIEMENS_OPTISET_E_ENTRY"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_107", "SIEMENS_OPENSTAGE_10T"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_108", "SIEMENS_OPENSTAGE_15T"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_109", "SIEMENS_OPENSTAGE_20T"));
            comboTerm.Items.Add(new SPComboItem("SOFTPHONE_106", "SIEMENS_OPENSTAGE_40T"));

            #endregion

            #region Extendry

            // Every extender combo offers the same three items, with NONE last; the handlers
            // compare against the value NONE to cascade it.
            comboEx0.Items.Add(new SPComboItem("SOFTPHONE_66", "SIEMENS_16"));
            comboEx0.Items.Add(new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
            comboEx0.Items.Add(new SPComboItem("COMMON_NONE", "NONE"));

            comboEx1.Items.Add(new SPComboItem("SOFTPHONE_66", "SIEMENS_16"));
            comboEx1.Items.Add(new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
            comboEx1.Items.Add(new SPComboItem("COMMON_NONE", "NONE"));

            comboEx2.Items.Add(new SPComboItem("SOFTPHONE_66", "SIEMENS_16"));
            comboEx2.Items.Add(new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
            comboEx2.Items.Add(new SPComboItem("COMMON_NONE", "NONE"));

            comboEx3.Items.Add(new SPComboItem("SOFTPHONE_66", "SIEMENS_16"));
            comboEx3.Items.Add(new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
            comboEx3.Items.Add(new SPComboItem("COMMON_NONE", "NONE"));

            #endregion

            // At this point m_SPAssign is still null, so the handler's guard returns at once and
            // nothing is written.
            comboTerm_SelectedIndexChanged(null,null);

            // The lists must exist before ShowSoftphoneButton, which clears them without checking
            // for null.
            l_Ports = new List<CCAddComboItem>();
            l_Stations = new List<CCAddComboItem>();
            l_Users = new List<CCAddComboItem>();
            l_UserProfiles = new List<CCAddComboItem>();
            l_StationProfiles = new List<CCAddComboItem>();
            l_Prefixes = new List<CCAddComboItem>();

            //extendry
            m_SPKeys = new SPKeys(this, pictureBox1, 24, 0);
            // The four extender helpers are bound to pictureBox2 to pictureBox5 in the order
            // Repaint lays them out; each gets 90 and a second argument that grows by 256 per
            // extender.
            m_Ex0Keys = new SPExKeys(this, pictureBox2, 90, 256);
            m_Ex1Keys = new SPExKeys(this, pictureBox3, 90, 512);
            m_Ex2Keys = new SPExKeys(this, pictureBox4, 90, 768);
            m_Ex3Keys = new SPExKeys(this, pictureBox5, 90, 1024);
            // Built after all five key helpers because it takes them, and before SPAssign, which
            // takes it as well.
            m_SPAssignKeys = new SPAssignKeys(this, m_SPKeys, m_Ex0Keys, m_Ex1Keys, m_Ex2Keys, m_Ex3Keys, m_Keys);
            
            //sdileni 
            AddAssign(m_SPAssignKeys);
            // AddAssign registers the keys object first and this one second.
            m_SPAssign = new SPAssign(this, m_SPAssignKeys, m_SPKeys, m_Ex0Keys, m_Ex1Keys, m_Ex2Keys, m_Ex3Keys, m_Prop, m_Properties);
            AddAssign(m_SPAssign);
            
            //nacist data
            m_Accessor.Begin(ReadSpDone);
            // Reads queued between Begin and End share one completion, ReadSpDone, which is
            // registered in Begin.
            m_Accessor.ReadRows("SPT_STATIONS", "Par(SpStationId)");
            m_Accessor.ReadColumns("CCT_USERS", "Name,InternalNumber");
            m_Accessor.ReadColumns("CCT_STATIONS", "Name,UserId,Contact_pInfo");
            m_Accessor.ReadColumns("CCT_PORTS", "Name");
            m_Accessor.End();
        }

        private void ReadSpDone()
        {
            // Without the needed SPT_STATIONS view, or without exactly one row matching the
            // station id, m_Row stays null and the helpers are not refreshed.
            DataView view = GetNeededPar(null, m_Prop);

            if(view == null) return;

            DataRow[] rows = view.Table.Select("Id=" + m_Accessor.FormatParam("Par(SpStationId)"));

            if(rows.Length != 1) return;

            m_Row = rows[0];

            // Both assign objects are refreshed only after m_Row is set, so they see the station
            // row.
            m_SPAssign.SetData(null);
            m_SPAssignKeys.SetData(null);
        }

        /// <summary>
        /// Prekresli nastavenou podobu softphonu.
        /// </summary>
        public void Repaint()
        {
            // AutoScrollPosition.X is zero or negative, so boxes shift left as the panel scrolls.
            // The 20 matches pictureBox1's designer position; at scroll 0 a 300-wide terminal and
            // a 150-wide first extender put pictureBox3 at 300 + 150 + 20 = 470.
            int x = panel1.AutoScrollPosition.X + 20;

            if(i_Terminal != null)
            {
                // pictureBox1 is moved only when a terminal image exists; otherwise it keeps its
                // last Left.
                pictureBox1.Left = x;
                pictureBox1.Image = i_Terminal;
            }
            else
            {
                pictureBox1.Image = null;
            }

            // Each box's Left is computed before its own image is set, but it only uses widths of
            // boxes to its left, which were already updated in this pass; the boxes are AutoSize.
            pictureBox2.Left = pictureBox1.Size.Width + x;

            if(i_Ext1 != null)
            {
                pictureBox2.Image = i_Ext1;
            }
            else
            {
                pictureBox2.Image = null;
            }

            pictureBox3.Left = pictureBox1.Size.Width + pictureBox2.Size.Width + x;

            if(i_Ext2 != null)
            {
                pictureBox3.Image = i_Ext2;
            }
            else
            {
                pictureBox3.Image = null;
            }

            pictureBox4.Left = pictureBox1.Size.Width + pictureBox2.Size.Width + pictureBox3.Size.Width + x;

            if(i_Ext3 != null)
            {
                pictureBox4.Image = i_Ext3;
            }
            else
            {
                pictureBox4.Image = null;
            }

            pictureBox5.Left = pictureBox1.Size.Width + pictureBox2.Size.Width + pictureBox3.Size.Width + pictureBox4.Size.Width + x;

            if(i_Ext4 != null)
            {
                pictureBox5.Image = i_Ext4;
            }
            else
            {
                pictureBox5.Image = null;
            }
        }

        /// <summary>
        /// zobrazi dialog pro nastaveni tlacitka softphonu
        /// </summary>
        /// <param name="key"></param>
        public void ShowSoftphoneButton(SPKey key)
        {
            //vymazani z pomocnych seznamu
            l_StationProfiles.Clear();
            // Clearing first keeps repeated dialog openings from piling up duplicate items.
            l_Stations.Clear();
            l_Users.Clear();
            l_Ports.Clear();
            l_UserProfiles.Clear();
            l_Prefixes.Clear();

            //ziskani dat a ulozeni to do seznamu
            DbDataTable tabS = m_Accessor.GetTable("CCT_STATIONS");

            // If any of the three tables is missing, the method returns before m_Key is set and no
            // dialog appears.
            if(tabS == null) return;

            DataRow[] rS = tabS.Select();
            foreach(DataRow r in rS)
            {
                // A DBNull contact becomes an empty string, so the label reads as the name
                // followed by "()".
                string ipEx = System.DBNull.Value.Equals(r["Contact_pInfo"]) ? "" : (string)r["Contact_pInfo"];
                l_Stations.Add(new CCAddComboItem(string.Format("{0} ({1})",(string)r["Name"],ipEx), (decimal)r["Id"]));
            }

            DbDataTable tabU = m_Accessor.GetTable("CCT_USERS");
            if(tabU == null) return;

            DataRow[] rU = tabU.Select();
            foreach(DataRow r in rU)
            {
                string ipUs = System.DBNull.Value.Equals(r["InternalNumber"]) ? "" : (string)r["InternalNumber"];
                l_Users.Add(new CCAddComboItem(string.Format("{0} ({1})",(string)r["Name"],ipUs), (decimal)r["Id"]));
            }

            DbDataTable tabP = m_Accessor.GetTable("CCT_PORTS");
            if(tabP == null) return;

            DataRow[] rP = tabP.Select();
            foreach(DataRow r in rP)
            {
                l_Ports.Add(new CCAddComboItem((string)r["Name"], (decimal)r["Id"]));
            }

            // m_Key is set only once all three lists are built; the later callbacks rely on it.
            m_Key = key;

            // With a user id the user profiles are read and the chain continues in
            // UserProfilesDone; otherwise ReadDone runs at once with empty profile lists.
            if(m_Accessor.FormatParam("Par(UserId)") != null)
            {
                m_Accessor.Begin(UserProfilesDone);
                m_Accessor.ReadRows("CCT_USER_PROFILES", "Par(UserId)");
                m_Accessor.End();
            }
            else
            {
                ReadDone();
            }
        }

        /// <summary>
        /// vola se jeste pred ReadDone
        /// </summary>
        private void UserProfilesDone()
        {
            // Station profiles and prefixes are read only here; without a station id ReadDone runs
            // directly and takes whatever CCT_PREFIXES table the accessor already has, if any.
            if(m_Accessor.FormatParam("Par(StationId)") != null)
            {
                m_Accessor.Begin(ReadDone);
                m_Accessor.ReadRows("CCT_STATION_PROFILES", "Par(StationId)");
                m_Accessor.ReadColumns("CCT_PREFIXES", "Name");
                m_Accessor.End();
            }
            else
            {
                ReadDone();
            }
        }

        private void ReadDone()
        {

            #region UserProfiles and StationProfiles merge

            // A station profile is listed only when exactly one user profile of this user has the
            // same key id; the item uses the user profile's Name and the station's key id.
            if(m_Accessor.FormatParam("Par(StationId)") != null)
            {
                DbDataTable tabSp = m_Accessor.GetTable("CCT_STATION_PROFILES");
                DbDataTable tabUp = m_Accessor.GetTable("CCT_USER_PROFILES");

                if(tabSp != null && tabUp != null)
                {
                    DataRow[] rowsY = tabSp.Select("Stations_ParentTabId=" + m_Accessor.FormatParam("Par(StationId)"));

                    foreach(DataRow r in rowsY)
                    {
                        DataRow[] rowsY2 = tabUp.Select("Users_ParentTabId=" + m_Accessor.FormatParam("Par(UserId)") + "AND Users_KeyId=" + Convert.ToString((decimal)r["Stations_KeyId"]));
                        if(rowsY2.Length == 1)
                        {
                            l_StationProfiles.Add(new CCAddComboItem((string)rowsY2[0]["Name"], (decimal)r["Stations_KeyId"]));
                        }
                    }
                }
            }
            else if(m_Accessor.FormatParam("Par(UserId)") != null && m_Accessor.FormatParam("Par(StationId)") == null)
            {
                // With a user id but no station id, every user profile of the user is listed under
                // its Users_KeyId.
                DbDataTable tabUp2 = m_Accessor.GetTable("CCT_USER_PROFILES");

                if(tabUp2 != null)
                {
                    DataRow[] rowsY = tabUp2.Select("Users_ParentTabId=" + m_Accessor.FormatParam("Par(UserId)"));
                    foreach(DataRow r in rowsY)
                    {
                        l_UserProfiles.Add(new CCAddComboItem((string)r["Name"], (decimal)r["Users_KeyId"]));
                    }
                }
            }

            #endregion

            #region prefixes

            // A missing prefixes table leaves l_Prefixes empty instead of stopping the dialog.
            DbDataTable tabPre = m_Accessor.GetTable("CCT_PREFIXES");
            if(tabPre != null)
            {
                DataRow[] rowsPre = tabPre.Select();
                foreach(DataRow r in rowsPre)
                {
                    l_Prefixes.Add(new CCAddComboItem((string)r["Name"], (decimal)r["Id"]));
                }
            }

            #endregion

            #region ProfilesMerge

            // Only one of the two branches above can fill a list, so l_Profiles is whichever list
            // got items, or null when neither did.
            List<CCAddComboItem> l_Profiles = null;

            if(l_StationProfiles.Count > 0 && l_UserProfiles.Count == 0)
            {
                l_Profiles = l_StationProfiles;
            }
            else if(l_StationProfiles.Count == 0 && l_UserProfiles.Count > 0)
            {
                l_Profiles = l_UserProfiles;
            }

            #endregion

            SPButton but;

            //prazdne tlacitko
            if(m_Key.m_Row == null)
            {
                but = new SPButton();
            }
                //nahrani hodnot ktere se maji zobrazit
            else
            {
                but = new SPButton(
                    m_Key.m_Row["Title"] == System.DBNull.Value ? null : (string)m_Key.m_Row["Title"],
                    (string)m_Key.m_Row["Function"],
                    (decimal)m_Key.m_Row["IntPar_0_"],
                    (decimal)m_Key.m_Row["IntPar_1_"],
                    (decimal)m_Key.m_Row["IntPar_2_"],
                    m_Key.m_Row["CharPar"] == System.DBNull.Value ? null : (string)m_Key.m_Row["CharPar"]
                    );
            }

            SoftphoneButton dlg = new SoftphoneButton(but, l_Stations, l_Ports, l_Profiles, l_Users, l_Prefixes);

            // Nothing is written if the dialog is closed with any result other than OK.
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                //nastaveni nove hodnoty do radku zobrazeni
                if(m_Key.m_Row != null)
                {
                    // An existing row is changed in place between BeginEdit and EndEdit.
                    m_Key.m_Row.BeginEdit();
                    m_Key.m_Row["Title"] = dlg.m_RetButton.m_Title;
                    m_Key.m_Row["Function"] = dlg.m_RetButton.m_Function;
                    m_Key.m_Row["IntPar_0_"] = dlg.m_RetButton.m_IntPar_0;
                    m_Key.m_Row["IntPar_1_"] = dlg.m_RetButton.m_IntPar_1;
                    m_Key.m_Row["IntPar_2_"] = dlg.m_RetButton.m_IntPar_2;
                    m_Key.m_Row["CharPar"] = dlg.m_RetButton.m_CharPar;
                    m_Key.m_Row.EndEdit();
                }
                    //vlozeni nove hodnoty do tabulky
                else
                {
                    // A new key needs a row first: the result is kept in m_Button and the Insert
                    // of the station id and key id completes in InsertButtonDone.
                    m_Button = dlg.m_RetButton;
                    m_Accessor.Begin(InsertButtonDone);
                    m_Accessor.Insert("SPT_KEYS", "Par(SpStationId)," + Convert.ToString(m_Key.m_Id));
                    m_Accessor.End();
                }

                //pokud neni tlacitko prirazeno k siganalizacni diode, prekresli se
                if(!m_Assigned)
                {
                    // The assign objects are refreshed so the key display follows the new values.
                    m_SPAssign.SetData(null);
                    m_SPAssignKeys.SetData(null);
                }
            }
        }

        private void InsertButtonDone()
        {
            // If no row came back, m_Key.m_Row stays null, so the key opens as empty the next
            // time.
            if(m_Accessor.m_LastInserted != null)
            {
                m_Accessor.m_LastInserted["Title"] = m_Button.m_Title;
                m_Accessor.m_LastInserted["Function"] = m_Button.m_Function;
                m_Accessor.m_LastInserted["IntPar_0_"] = m_Button.m_IntPar_0;
                m_Accessor.m_LastInserted["IntPar_1_"] = m_Button.m_IntPar_1;
                m_Accessor.m_LastInserted["IntPar_2_"] = m_Button.m_IntPar_2;
                m_Accessor.m_LastInserted["CharPar"] = m_Button.m_CharPar;
                // Linking the new row to the key sends later edits of this key through the
                // in-place update branch of ReadDone.
                m_Key.m_Row = m_Accessor.m_LastInserted;
                m_Accessor.m_LastInserted.EndEdit();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Does nothing before ReadSpDone has found the station row.
            if(m_Row != null)
            {
                m_Accessor.Begin(DeleteSpStationDone);
                m_Accessor.Delete(m_Row);
                m_Accessor.End();
            }
        }

        /// <summary>
        /// DeleteSpStationDone runs after the delete completes; m_Row itself is not cleared here.
        /// </summary>
        private void DeleteSpStationDone()
        {
            //odstraneni id softphone staniceze zaznamu v tabulce properties
            DataView view = GetNeededPar(null, m_Properties);

            if(view == null) return;

            // Only a single matching properties row is changed; zero or several matches leave it
            // as is.
            DataRow[] rows = view.Table.Select("Id=" + m_Accessor.FormatParam("Par(PropertiesId)"));

            if(rows.Length != 1) return;

            // -1 is stored as a decimal in SpStationId.
            rows[0]["SpStationId"] = -1m;
        }

        //terminal
        private void comboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handlers write nothing before SPAssign exists or while it reports m_Updating.
            if(m_SPAssign == null || m_SPAssign.m_Updating) return;

            if(m_Row != null)
            {
                SPComboItem i = (SPComboItem)comboTerm.SelectedItem;

                m_Row["TerminalId"] = i.m_Value;
            }
        }

        //ex0
        private void comboEx0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // NONE in Extender0 forces Extender1 to Extender3 to NONE. Otherwise only the first
            // matching rule applies: two SIEMENS_90 in slots 0 and 1 set slots 2 and 3 to NONE,
            // and a SIEMENS_90 in slot 2 or 3 beside slot 0 becomes SIEMENS_16. For example, with
            // the row at 16, 16, 90, 16, choosing SIEMENS_90 here gives 90, 16, 16, 16.
            if(m_SPAssign == null || m_SPAssign.m_Updating) return;

            if(m_Row != null)
            {
                m_Row.BeginEdit();
                // Only the row is changed here; these handlers never set the combos' selection.
                m_Row["Extender0"] = ((SPComboItem)comboEx0.SelectedItem).m_Value;

                //pokud je pouzit none, nesmi nasledujici extendry byt jine nez none
                if(((SPComboItem)comboEx0.SelectedItem).m_Value == "NONE")
                {
                    m_Row["Extender1"] = ((SPComboItem)comboEx0.SelectedItem).m_Value;
                    m_Row["Extender2"] = ((SPComboItem)comboEx0.SelectedItem).m_Value;
                    m_Row["Extender3"] = ((SPComboItem)comboEx0.SelectedItem).m_Value;
                }
                else
                {
                    if((m_Row["Extender0"] as string) == "SIEMENS_90" && (m_Row["Extender1"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender2"] = "NONE";
                        m_Row["Extender3"] = "NONE";
                    }
                    else if((m_Row["Extender0"] as string) == "SIEMENS_90" && (m_Row["Extender2"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender2"] = "SIEMENS_16";
                    }
                    else if((m_Row["Extender0"] as string) == "SIEMENS_90" && (m_Row["Extender3"] as string) == "SIEMENS_90")
                    {

                        m_Row["Extender3"] = "SIEMENS_16";
                    }
                }
                m_Row.EndEdit();
            }
        }

        //ex1
        private void comboEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same rules as Extender0, shifted one slot; the first rule still checks Extender0
            // together with the new Extender1.
            if(m_SPAssign == null || m_SPAssign.m_Updating) return;

            if(m_Row != null)
            {
                m_Row.BeginEdit();
                m_Row["Extender1"] = ((SPComboItem)comboEx1.SelectedItem).m_Value;

                //pokud je pouzit none, nesmi extender2 a 3 byt jine nez none
                if(((SPComboItem)comboEx1.SelectedItem).m_Value == "NONE")
                {
                    m_Row["Extender2"] = ((SPComboItem)comboEx1.SelectedItem).m_Value;
                    m_Row["Extender3"] = ((SPComboItem)comboEx1.SelectedItem).m_Value;
                }
                else
                {
                    if((m_Row["Extender0"] as string) == "SIEMENS_90" && (m_Row["Extender1"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender2"] = "NONE";
                        m_Row["Extender3"] = "NONE";
                    }
                    else if((m_Row["Extender1"] as string) == "SIEMENS_90" && (m_Row["Extender2"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender2"] = "SIEMENS_16";
                    }
                    else if((m_Row["Extender1"] as string) == "SIEMENS_90" && (m_Row["Extender3"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender3"] = "SIEMENS_16";
                    }
                }
                m_Row.EndEdit();
            }
        }

        //ex2
        private void comboEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler and the next assign columns directly, without BeginEdit and EndEdit.
            if(m_SPAssign == null || m_SPAssign.m_Updating) return;

            if(m_Row != null)
            {
                m_Row["Extender2"] = ((SPComboItem)comboEx2.SelectedItem).m_Value;

                //pokud je pouzit none, nesmi extender3 byt jine nez none
                if(((SPComboItem)comboEx2.SelectedItem).m_Value == "NONE")
                {
                    m_Row["Extender3"] = ((SPComboItem)comboEx2.SelectedItem).m_Value;
                }
                else
                {
                    // Two SIEMENS_90 in slots 2 and 3 turn slot 3 into SIEMENS_16.
                    if((m_Row["Extender2"] as string) == "SIEMENS_90" && (m_Row["Extender3"] as string) == "SIEMENS_90")
                    {
                        m_Row["Extender3"] = "SIEMENS_16";
                    }
                }
            }
        }

        //ex3
        private void comboEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last slot has no later extender to adjust, so only its own column is written.
            if(m_SPAssign == null || m_SPAssign.m_Updating) return;

            if(m_Row != null)
            {
                m_Row["Extender3"] = ((SPComboItem)comboEx3.SelectedItem).m_Value;
            }
        }
    }
}
