/*
 * Modal dialog that edits the PBX date, time and zone, starting from the strings and zone id shown
 * by GetDateTime. The constructor parses those strings part by part with defaults. button3 copies
 * this computer's clock and looks for a zone with a matching standard offset. When the form closes
 * with OK, SetDateTime_FormClosed sends the values in CTI_SET_DATETIME_REQ, and
 * OnSetDateTimeXmlResp reports the result.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Wrapper;

namespace AdminAPI.Misc.PbxDateTime
{
    /// <summary>
    /// Set PBX Date and Time (including Zone)
    /// </summary>
    public partial class SetDateTime : DbModalForm
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pbxDateStr"></param>
        /// <param name="pbxTimeStr"></param>
        /// <param name="pbxTZID"></param>
        public SetDateTime(string pbxDateStr, string pbxTimeStr, int pbxTZID)
        {
            InitializeComponent();

            // date
            string[] dd = pbxDateStr.Split('/');
            int year, month, day;
            // Each part is parsed on its own, so one bad or missing part falls back alone: year
            // 2009, month 1, day 1. E.g. "2009/2" has no third part, so the day becomes 1.
            try
            {
                year = Int32.Parse(dd[0]);
            }
            catch
            {
                year = 2009;
            }
            try
            {
                month = Int32.Parse(dd[1]);

            }
            catch
            {
                month = 1;
            }
            try
            {
                day = Int32.Parse(dd[2]);
            }
            catch
            {
                day = 1;
            }

            // A value that parses but is out of range, such as month 13, makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            DateTime dt = new DateTime(year, month, day);
            datePicker.Value = dt;

            // time
            string[] tt = pbxTimeStr.Split(':');
            int hh, mm, ss;
            // Defaults are 12:00:00. The up-down boxes allow 0–23 and 0–59, and assigning a value
            // outside that range throws ArgumentOutOfRangeException.
            try
            {
                hh = Int32.Parse(tt[0]);
            }
            catch
            {
                hh = 12;
            }
            numericUpDownTimeHour.Value = hh;
            try
            {
                mm = Int32.Parse(tt[1]);
            }
            catch
            {
                mm = 0;
            }
            numericUpDownTimeMin.Value = mm;
            try
            {
                ss = Int32.Parse(tt[2]);
            }
            catch
            {
                ss = 0;
            }
            numericUpDownTimeSec.Value = ss;





            //zone
            m_TimeZoneCombo = new TimeZoneStringsCombo(comboBoxZone.Items);
            // If the zone id has no entry, index 26 is used when the list is long enough;
            // otherwise nothing is selected.
            DbListEnumItem item = m_TimeZoneCombo.GetTimeZone(pbxTZID);
            if (item != null)
                comboBoxZone.SelectedItem = item;
            else
                if(comboBoxZone.Items.Count > 26)
                    comboBoxZone.SelectedIndex = 26;
            
        }

        /// <summary>
        /// button3_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Set PC date, time, location
            int year = DateTime.Now.Year;
            datePicker.Value = new DateTime(year, DateTime.Now.Month, DateTime.Now.Day);
            numericUpDownTimeHour.Value = DateTime.Now.Hour;
            numericUpDownTimeMin.Value = DateTime.Now.Minute;
            numericUpDownTimeSec.Value = DateTime.Now.Second;
            

            // Time zone

            System.TimeZone zone = System.TimeZone.CurrentTimeZone;
            // During daylight saving one hour is taken off the offset, so it matches the standard
            // offsets in the zone texts.
            DateTime currentUTC = zone.ToLocalTime(DateTime.Now);
            TimeSpan currentOffset = zone.GetUtcOffset(currentUTC);
            if (zone.IsDaylightSavingTime(currentUTC)) currentOffset -= new TimeSpan(1, 0, 0);
            // The first five characters of TimeSpan.ToString are kept: "01:00:00" gives "01:00"
            // and then "+01:00". For -5 h, "-05:00:00" gives "-05:0", which is already signed and
            // still matches inside "-05:00".
            string timezoneString = currentOffset.ToString().Substring(0, 5);
            if (timezoneString.IndexOf('+') < 0 && timezoneString.IndexOf('-') < 0)
            {
                timezoneString = '+' + currentOffset.ToString().Substring(0, 5);
            }

            DbListEnumItem item = null;
            // The first item whose text contains the offset is selected; with no match the
            // selection stays unchanged.
            foreach (DbListEnumItem d in comboBoxZone.Items)
            {
                if (d.ToString().IndexOf(timezoneString) >= 0)
                {
                    item = d;
                    break;
                }
            }
            if (item != null)
                comboBoxZone.SelectedItem = item;

        }

        private void SetDateTime_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only OK sends a request; Cancel closes without contacting the PBX.
            if (DialogResult == DialogResult.OK)
            {
                CtiMessage reqmsg = new CtiMessage("CTI_SET_DATETIME_REQ");

                // time
                XmlElement ie = reqmsg.AppendIE("CTI_IE_TIME");
                // Builds "year/month/day hour:min:sec" without zero padding, e.g. "2009/2/12
                // 9:5:3", which is the same form GetDateTime splits.
                string[] A = { 
                        datePicker.Value.Year.ToString(), "/", 
                        datePicker.Value.Month.ToString(), "/", datePicker.Value.Day.ToString(), " ", 
                        numericUpDownTimeHour.Value.ToString(), ":",
                        numericUpDownTimeMin.Value.ToString(),":",
                        numericUpDownTimeSec.Value.ToString() 
                    };
                string s = string.Concat(A);

                ie.SetAttribute("Time", s);

                ie = reqmsg.AppendIE("CTI_IE_TZ_ID");
                // The zone id sent is the value of the selected entry's enum item.
                string id = ((DbListEnumItem)comboBoxZone.SelectedItem).m_DbEnumItem.Value.ToString();
                ie.SetAttribute("Id", id);
                ie.SetAttribute("TZStatus", "");

                ctiHelper.Request(reqmsg, new CtiMsgHandler(OnSetDateTimeXmlResp));

            }
        }


        /// <summary>
        /// OnSetDateTimeXmlResp
        /// </summary>
        /// <param name="resp"></param>
        private void OnSetDateTimeXmlResp(CtiMessage resp)
        {
            DbMessageBox msgbox;
            XmlElement ieResult = resp.FindIE("CTI_IE_RESULT");
            // An OK result shows the success text, and any other result shows the error text.
            if (ieResult.Attributes["Result"].Value == "OK")
                msgbox = new DbMessageBox("DATETIME_SET_OK", "DATETIME_SET", true);
            else
                msgbox = new DbMessageBox("DATETIME_SET_ERR", "DATETIME_SET", true);

            msgbox.ShowDialog();
        }

        /// <summary>
        /// Closing with OK relies on button1's DialogResult, and SetDateTime_FormClosed does the
        /// sending.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
