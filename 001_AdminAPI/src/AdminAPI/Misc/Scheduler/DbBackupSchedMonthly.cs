/*
 * Edits the monthly schedule of a task row from the SCHED_TASKS parameter. Init binds each control
 * to a column of that row: either a day of month, or an ordinal plus a weekday, chosen by a radio
 * pair, and also a set of months. ObByOrdinalChanged enables only the controls of the chosen mode.
 * AssignMonthSelector keeps one bool column per month and edits them all through a dialog that
 * works on a bit mask.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AdminAPI.Misc.TimeConditions;
using Wrapper;

namespace AdminAPI.Misc.Scheduler
{
    public partial class DbBackupSchedMonthly : DbBasicView
    {
        private DbAssignNumericUpDown m_DayOfMonth;
        private DbAssignComboBox m_DayOfWeek;
        private DbAssignComboBox m_Ordinal;
        
        public DbBackupSchedMonthly()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            int par = AddNeededPar("SCHED_TASKS", "Par(TaskId)", "");
            
            DbEnum dbDay = Accessor.GetEnumByName("SCHED_DAY");

            m_DayOfMonth = Assign(numDayOfMonth, lbDayOfMonth, par, "DayOfMonth", 1);
            m_Ordinal = Assign(comboOrdinal, null, par, "Ordinal", "SCHED_");
            if (dbDay != null)
            {
                m_DayOfWeek = new DbAssignComboBox(this, comboDayOfWeek, lbDayOfWeek, par, "DayOfWeek");
                // Weekdays are added from firstDay up to 6 and then from 0 up to firstDay-1, so
                // the list starts at the configured first weekday; with firstDay 1 the order is 1,
                // 2, 3, 4, 5, 6, 0.
                int firstDay = TcIntervalHelper.GetFirstWeekDay();
                for (int i = firstDay; i < 7; i++)
                {
                    string name = dbDay.GetName(i);
                    m_DayOfWeek.AddConstFiller(name, "SCHED_" + name, true);
                }
                for (int i = 0; i < firstDay; i++)
                {
                    string name = dbDay.GetName(i);
                    m_DayOfWeek.AddConstFiller(name, "SCHED_" + name, true);
                }
            }
            else
            {
                // Without the SCHED_DAY enum the weekday combo is bound the same way as the
                // ordinal combo, with the SCHED_ prefix.
                m_DayOfWeek = Assign(comboDayOfWeek, lbDayOfWeek, par, "DayOfWeek", "SCHED_");
            }
            AddAssign(m_DayOfWeek);
            AddAssign(new DbAssignRadioButtonPair(this, rbEvery, rbEach, par, "Flags_MONTHLY_BY_ORDINAL"));
            
            AddAssign(new AssignMonthSelector(this, btMonths, par, "MaskOfMonths"));
        }

        /// <summary>
        /// Both radio buttons are wired to this handler in the designer, so it can run before Init
        /// has set the fields; the null checks skip that case.
        /// </summary>
        private void ObByOrdinalChanged(object sender, EventArgs e)
        {
            if (m_DayOfMonth != null)
                m_DayOfMonth.Enabled = rbEach.Checked;
            if (m_DayOfWeek != null)
                m_DayOfWeek.Enabled = rbEvery.Checked;
            if (m_Ordinal != null)
                m_Ordinal.Enabled = rbEvery.Checked;
        }
    }

    public class AssignMonthSelector : DbAssignCommon
    {
        private Button m_Button;
        private int m_Par;
        private string m_Column;

        public AssignMonthSelector(DbBasicView view, Button button, int par, string column)
            : base(view)
        {
            m_Button = button;
            m_Par = par;
            m_Column = column;
            button.Click += OnButtonClick;
            DbBitField months = m_View.Accessor.GetBitFieldByName("SCHED_MONTHS");
            // One bool column per month item, named column_MonthName, is registered on the
            // parameter; the click handler reads and writes exactly these columns.
            foreach (DbBitFieldItem month in months.Items)
                AddPar(par, false, column + "_" + month.Name, typeof(bool));
            AddControl(button);
        }

        public override void SetData(SetDataEvent e)
        {
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            DataView views = GetPar(m_Par);
            DbBitField months = m_View.Accessor.GetBitFieldByName("SCHED_MONTHS");
            // With no parameter row or no SCHED_MONTHS bit field, the click does nothing.
            if ((views == null) || (views.Count < 1) || (months == null))
                return;
            DataRowView dr = views[0];
            // The mask is built from the bool columns: each checked month sets its bit at Lsb, so
            // checked months with Lsb 0 and 3 give 9.
            int msk = 0;
            foreach (DbBitFieldItem month in months.Items)
            {
                if ((bool) dr[m_Column + "_" + month.Name])
                    msk |= 1 << month.Lsb;
            }
            DbBackupMonthSelector dlg = new DbBackupMonthSelector(msk);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                msk = dlg.Mask;
                // Every month's bool column is rewritten from the returned mask inside one row
                // edit, including months the dialog left unset.
                dr.BeginEdit();
                foreach (DbBitFieldItem month in months.Items)
                    dr[m_Column + "_" + month.Name] = (msk & (1 << month.Lsb)) != 0;
                dr.EndEdit();
            }
        }
    }
}
