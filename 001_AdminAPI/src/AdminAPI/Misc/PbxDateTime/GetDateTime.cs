/*
 * Shows the PBX clock and time zone and lets the user open a dialog to change them. Init clears
 * the labels, disables the set button and asks the PBX for its date and time over CTI;
 * OnGetDateTimeXmlResp fills the labels from the reply and enables the button. The label texts and
 * m_TZID then feed SetDateTime and GetPcZoneStatus. After the dialog closes, timer1 fires once and
 * Init runs again to show the new values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Misc.PbxDateTime
{
    /// <summary>
    /// Misc - Pbx time and date, zone
    /// </summary>
    [Description("Zobrazení data a času.")]
    public partial class GetDateTime :  DbBasicView
    {

        /// <summary>
        /// Zone id last read from the PBX. It is reset to 90 by Init and after any failure while
        /// reading the zone, and it preselects the zone in SetDateTime.
        /// </summary>
        private int m_TZID;


        /// <summary>
        /// Constructor.
        /// </summary>
        public GetDateTime()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Init displayed parameters
        /// </summary>
        public override void Init()
        {
            // Until a good reply arrives the button stays disabled, and the empty labels make
            // buttonSetDateTime_Click refuse to open the dialog.
            buttonSetDateTime.Enabled = false;
            labelDateData.Text = "";
            labelTimeData.Text = "";
            labelZoneData.Text = "";
            labelZoneStatus.Text = "";
            
            // Set default values
            m_TZID = 90;

            // The reply is handed to OnGetDateTimeXmlResp, which is the only place that re-enables
            // the button.
            ctiHelper.Request(new CtiMessage("CTI_GET_DATETIME_REQ"),
                new CtiMsgHandler(OnGetDateTimeXmlResp));
        }

        /// <summary>
        /// OnGetDateTimeXmlResp
        /// </summary>
        /// <param name="resp"></param>
        private void OnGetDateTimeXmlResp(CtiMessage resp)
        {
            XmlElement ieResult = resp.FindIE("CTI_IE_RESULT");
            if (ieResult == null)
            {
                Enabled = false;
                return;
            }

            // A non-OK result shows an error box and leaves the button disabled and the labels
            // empty.
            if (ieResult.Attributes["Result"].Value != "OK")
            {
                DbMessageBox msgbox = new DbMessageBox("DATETIME_GET_ERR", "TREE_DATETIME", true);
                msgbox.ShowDialog();
                return;
            }

            XmlElement ieTime = resp.FindIE("CTI_IE_TIME");
            if (ieTime == null)
            {
                Enabled = false;
                return;
            }

            // Time
            if (ieTime.Attributes.Count > 0 && 
                ieTime.Attributes["Time"].Value != "")
            {
                // Time must hold the date and the time separated by one space, e.g. "2009/2/12
                // 11:46:05" gives "2009/2/12" and "11:46:05"; the date part is later split on '/'
                // by SetDateTime.
                labelDateData.Text = ieTime.Attributes["Time"].Value.Split(' ')[0];
                labelTimeData.Text = ieTime.Attributes["Time"].Value.Split(' ')[1];
            }

            // Timezone
            XmlElement ieTz = resp.FindIE("CTI_IE_TZ_ID");
            if (ieTz != null && ieTz.Attributes.Count > 0)
            {
                // A bad id, a missing attribute or a failed lookup lands in the catch, which keeps
                // any labels already set but restores the default id.
                try
                {
                    m_TZID = Int32.Parse(ieTz.Attributes["Id"].Value);
                    DbEnum enu = DbMain.GetEnumByName("TIME_ZONE");
                    if (enu != null)
                    {
                        string name = enu.GetName(m_TZID);
                        labelZoneData.Text = National.GetText("TZ_" + name);
                        // The enum name builds the text keys "TZ_<name>", "TZ_<name>_STD" and
                        // "TZ_<name>_DST"; any status other than STANDARD or DAYLIGHT is worked
                        // out from this computer's rules.
                        switch (ieTz.Attributes["TZStatus"].Value)
                        {
                            case "STANDARD": labelZoneStatus.Text = National.GetText("TZ_" + name + "_STD"); break;
                            case "DAYLIGHT": labelZoneStatus.Text = National.GetText("TZ_" + name + "_DST"); break;
                            default: labelZoneStatus.Text = GetPcZoneStatus(name); break;
                        }
                    }
                }
                catch
                {
                    m_TZID = 90;
                }
            }


            buttonSetDateTime.Enabled = true;

        }

        /// <summary>
        /// Picks the standard or daylight text by applying this computer's daylight rules to the
        /// PBX date; it stays on standard when the daylight text lookup returns a string starting
        /// with "err(".
        /// </summary>
        private string GetPcZoneStatus(string name)
        {
            string status = "_STD";
            
            // Only the date label is parsed, with the current culture, so the check uses midnight
            // of that day.
            DateTime pbxTime = DateTime.Parse(labelDateData.Text);
            DaylightTime time = System.TimeZone.CurrentTimeZone.GetDaylightChanges(pbxTime.Year);

            if (System.TimeZone.IsDaylightSavingTime(pbxTime, time) &&
                !National.GetText("TZ_" + name + "_DST").StartsWith("err("))
                status = "_DST";

            return National.GetText("TZ_" + name + status);



        }

        /// <summary>
        /// buttonSetDateTime_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetDateTime_Click(object sender, EventArgs e)
        {

            if(labelDateData.Text != "" && labelTimeData.Text != "")
            {
                // open dialog with screen to set date, time, location
                SetDateTime dt = new SetDateTime(labelDateData.Text, labelTimeData.Text, m_TZID);
                dt.ShowDialog();

                // The refresh is started whether the dialog ended with OK or Cancel.
                timer1.Enabled = true;

            }
            else
            {
                // Show error msg
                DbMessageBox msgbox = new DbMessageBox("DATETIME_GET_ERR", "TREE_DATETIME", true);
                msgbox.ShowDialog();
            }


        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the 1500 ms timer fire only once per dialog.
            timer1.Enabled = false;
            Init();
        }


    }

}
