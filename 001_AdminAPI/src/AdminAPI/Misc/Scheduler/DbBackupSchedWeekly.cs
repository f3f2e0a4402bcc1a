/*
 * Edits the weekly schedule of a task row: a week interval and one check box per weekday, each
 * bound to a MaskOfDays column. Boxes are laid out starting from the configured first weekday, and
 * cbDay_CheckedChanged disables the assignment of a day when it is the only one checked.
 */
using System;
using System.Windows.Forms;
using AdminAPI.Misc.TimeConditions;
using Wrapper;

namespace AdminAPI.Misc.Scheduler
{
    public partial class DbBackupSchedWeekly : DbBasicView
    {
        private CheckBox[] m_cbsWeekDay;
        private DbAssignCheckBox[] m_assWeekDay;
        private bool m_Initialized;

        private static string[] DayNames = new[]
                                               {
                                                   "SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY",
                                                   "SATURDAY"
                                               };

        public DbBackupSchedWeekly()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            int par = AddNeededPar("SCHED_TASKS", "Par(TaskId)", "");
            int firstDay = TcIntervalHelper.GetFirstWeekDay();
            m_cbsWeekDay = new CheckBox[7];
            m_assWeekDay = new DbAssignCheckBox[7];
            // The flag stays false while the boxes are bound, so their CheckedChanged events are
            // ignored until both arrays are filled; the direct call at the end then applies the
            // rule once.
            m_Initialized = false;

            Assign(numWeeks, lbWeeks, par, "Weeks", 1);

            AssignDay(cbDay0, 0, firstDay, par);
            AssignDay(cbDay1, 1, firstDay, par);
            AssignDay(cbDay2, 2, firstDay, par);
            AssignDay(cbDay3, 3, firstDay, par);
            AssignDay(cbDay4, 4, firstDay, par);
            AssignDay(cbDay5, 5, firstDay, par);
            AssignDay(cbDay6, 6, firstDay, par);

            m_Initialized = true;
            cbDay_CheckedChanged(null, null);
        }

        private void AssignDay(CheckBox cb, int index, int weekBegins, int par)
        {
            // Box index maps to a DayNames index counted from Sunday: with weekBegins 1, index 0
            // is day 1 (MONDAY) and index 6 is day 0 (SUNDAY).
            int day = (index + weekBegins)%7;
            cb.Tag = "TC_WDAY_" + day;
            m_assWeekDay[index] = Assign(cb, null, par, "MaskOfDays_" + DayNames[day] + "_MASK");
            m_cbsWeekDay[index] = cb;
        }

        private void lbWeeks_EnabledChanged(object sender, EventArgs e)
        {
            // lbWeeks is the label bound together with numWeeks, so lbEach follows its enabled
            // state.
            lbEach.Enabled = lbWeeks.Enabled;
        }

        private void cbDay_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initialized)
                return;
            int selected = 0, index = -1;
            for (int i = 0; i < 7; i++)
            {
                if (m_cbsWeekDay[i].Checked)
                {
                    selected++;
                    if (selected == 1)
                        index = i;
                }
            }
            // Only with exactly one box checked is its index kept; with none or several, index is
            // -1 and every assignment is enabled.
            if (selected != 1)
                index = -1;
            for (int i = 0; i < 7; i++)
                m_assWeekDay[i].Enabled = (i != index);
        }

    }
}
