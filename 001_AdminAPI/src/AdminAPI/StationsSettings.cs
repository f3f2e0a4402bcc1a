/*
 * Edits the station color preferences through four color selectors and a checkbox that turns
 * station coloring off. Init loads the values from Main.m_UserPref.m_StationColors, and
 * SaveSettings writes them back there only. Unlike the port page, nothing is copied into
 * StackTypeDef.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI
{
    public partial class StationsSettings : AdminSettings
    {
        public StationsSettings()
        {
            InitializeComponent();
        }

        public override void Init()
        { 
            // Checked means station colors are off. The colors are assigned after this line, so
            // they replace any black that checkBox6_CheckedChanged writes when the value changes.
            checkBox6.Checked = Main.m_UserPref.m_UseStationsColors == false;

            colselStationsDefault.Color = Main.m_UserPref.m_StationColors.m_Default;
            colselStationsDefault.m_ColorDialog = this.colorDialog1;
            colselStationsSip.Color = Main.m_UserPref.m_StationColors.m_SIP;
            colselStationsSip.m_ColorDialog = this.colorDialog1;
            colselStationsEmail.Color = Main.m_UserPref.m_StationColors.m_Email;
            colselStationsEmail.m_ColorDialog = this.colorDialog1;
            colselStationsExternal.Color = Main.m_UserPref.m_StationColors.m_External;
            colselStationsExternal.m_ColorDialog = this.colorDialog1;
            
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // This resets the stored preference object itself, so Main.m_UserPref.m_StationColors
            // holds the defaults even before SaveSettings. SaveSettings later copies the selector
            // values over them.
            Main.m_UserPref.m_StationColors.SetToDefault();

            colselStationsDefault.Color = Main.m_UserPref.m_StationColors.m_Default;
            colselStationsSip.Color = Main.m_UserPref.m_StationColors.m_SIP;
            colselStationsExternal.Color = Main.m_UserPref.m_StationColors.m_External;
            colselStationsEmail.Color = Main.m_UserPref.m_StationColors.m_Email;

            panel3.Refresh();
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            // Checking blacks out all four selectors. Unchecking only re-enables the panel and
            // leaves them black.
            if (checkBox6.Checked == true)
            {
                colselStationsDefault.Color = Color.Black.ToArgb();
                colselStationsSip.Color = Color.Black.ToArgb();
                colselStationsExternal.Color = Color.Black.ToArgb();
                colselStationsEmail.Color = Color.Black.ToArgb();
            }

            panel3.Enabled = !checkBox6.Checked;
        }

        public override void SaveSettings()
        {
            // The stored flag is the inverse of the checkbox.
            Main.m_UserPref.m_UseStationsColors = checkBox6.Checked == false;

            Main.m_UserPref.m_StationColors.m_Default = colselStationsDefault.Color;
            Main.m_UserPref.m_StationColors.m_SIP = colselStationsSip.Color;
            Main.m_UserPref.m_StationColors.m_External = colselStationsExternal.Color;
            Main.m_UserPref.m_StationColors.m_Email = colselStationsEmail.Color;
        }
    }
}
