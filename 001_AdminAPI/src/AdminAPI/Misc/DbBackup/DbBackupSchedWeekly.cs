/*
 * Binds a weekly backup schedule to the DB_BACKUPS parameter: a week interval plus seven weekday
 * checkboxes, each stored in a MaskOfDays field. Init must run before the checkbox handler does
 * anything, because the handler returns early until m_Initialized is set. After that, a lone
 * checked day has its assignment disabled.
 */
using System;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

using AdminAPI.Misc.TimeConditions;

namespace AdminAPI.Misc.DbBackup
{
    public partial class DbBackupSchedWeekly : DbBasicView
    {

		// array of checkboxes for schedule option
		CheckBox[] m_cbsWeekDay;

		// array of assigned checkboxes for schedule option
		DbAssignCheckBox[] m_assWeekDay;

		// was properly initialized?
		bool m_Initialized;


		// Day names with LABELS (DB repository names for translation)
		static string[] DayNames = {"SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY"};

		

        public DbBackupSchedWeekly()
        {
            InitializeComponent();
        }

        public override void Init()
        {

            int par = AddNeededPar("DB_BACKUPS", "", "");
			int weekBegins = TcIntervalHelper.GetFirstWeekDay();

			// prepare assignements
			m_cbsWeekDay=new CheckBox[7];
			m_assWeekDay=new DbAssignCheckBox[7];
			m_Initialized=false;

			// weeks each
			Assign(numWeeks, lbWeeks, par, "Weeks", 1m);

			// days
			AssignDay(cbDay0, 0, weekBegins, par);
            AssignDay(cbDay1, 1, weekBegins, par);
            AssignDay(cbDay2, 2, weekBegins, par);
            AssignDay(cbDay3, 3, weekBegins, par);
            AssignDay(cbDay4, 4, weekBegins, par);
            AssignDay(cbDay5, 5, weekBegins, par);
            AssignDay(cbDay6, 6, weekBegins, par);
			m_Initialized=true;
			// Applies the enable rule once to the values just assigned.
			cbDay_CheckedChanged(null, null);
        }

		private void AssignDay(CheckBox cb, int index, int weekBegins, int par)
		{
			// Maps screen position to weekday by rotating from the first weekday, e.g. weekBegins
			// 1 and index 6 give (6+1)%7 = 0, so cbDay6 maps to SUNDAY.
			int day = (index + weekBegins) % 7;
			cb.Tag="TC_WDAY_" + day;
			m_assWeekDay[index]=this.Assign(cb, null, par, "MaskOfDays_" + DayNames[day]);
			m_cbsWeekDay[index]=cb;
			
		}

		private void lbWeeks_EnabledChanged(object sender, EventArgs e)
		{
			lbEach.Enabled = lbWeeks.Enabled;
		}
		
		/// <summary>
		/// Enables / disables checkboxes if can't be checked
		/// </summary>
		private void cbDay_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_Initialized)
				return;

			int i;
			int checkedDays=0;
			int lastChecked= -1;

			for (i=0; i<7; i++)
			{
				if (m_cbsWeekDay[i].Checked)
				{
					if (checkedDays++ == 0)
						lastChecked=i;
				}
			}
			// With exactly one day checked, only that day's assignment is disabled so it can't be
			// cleared; with none or several checked, all seven stay enabled.
			if (checkedDays != 1)
				lastChecked= -1;

			for (i=0; i<7; i++)
				m_assWeekDay[i].Enabled = (i != lastChecked);
		}

    }
}
