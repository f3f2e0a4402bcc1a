using System;
using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup {
    public partial class DbBackupSchedMonthly: Wrapper.DbBasicView {
        public DbBackupSchedMonthly() {
            InitializeComponent();
        }

        public override void Init() {
            int par;
            Wrapper.DbEnum enm;

            par = AddNeededPar("DB_BACKUPS", "", "");
            enm = m_Accessor.GetEnumByName("DB_BACKUP_DAY");

            // Put locals into storage variables
            m_DayOfMonth = Assign(numDayOfMonth, lbDayOfMonth, par, "DayOfMonth", 1m);
            m_Ordinal = Assign(comboOrdinal, null, par, "Ordinal", "DB_BAK_ORDINAL_");

            // Construct filler combo box:
            if (enm != null) {
                m_DayOfWeek = new Wrapper.DbAssignComboBox(this, comboDayOfWeek, lbDayOfWeek, par, "DayOfWeek");

                string name, tag;
                int firstDay = TimeConditions.TcIntervalHelper.GetFirstWeekDay();

                for (int i = firstDay; i < 7; i++) {
                    tag = enm.GetName(i);
                    name = "DB_BAK_DAY_" + tag;
                    m_DayOfWeek.AddConstFiller(tag, name, true);
                }
                for (int i = 0; i < firstDay; i++) {
                    tag = enm.GetName(i);
                    name = "DB_BAK_DAY_" + tag;
                    m_DayOfWeek.AddConstFiller(tag, name, true);
                }
            }
            else {
                m_DayOfWeek = Assign(comboDayOfWeek, lbDayOfWeek, par, "DayOfWeek", "DB_BAK_DAY_");
            }
            AddAssign(m_DayOfWeek);

            AddAssign(new Wrapper.DbAssignRadioButtonPair(this, rbEvery, rbEach, par, "Flags_MONTHLY_BY_ORDINAL"));
            AddAssign(new AssignMonthSelector(this, btMonths, par, "MaskOfMonths"));
        }

        private void ObByOrdinalChanged(object sender, EventArgs e) {
            if(m_DayOfMonth != null) {
                m_DayOfMonth.Enabled = rbEach.Checked;
            }
            if(m_DayOfWeek != null) {
                m_DayOfWeek.Enabled = rbEvery.Checked;
            }
            if(m_Ordinal != null) {
                m_Ordinal.Enabled = rbEvery.Checked;
            }
        }

        private Wrapper.DbAssignNumericUpDown m_DayOfMonth;
        private Wrapper.DbAssignComboBox m_DayOfWeek;
        private Wrapper.DbAssignComboBox m_Ordinal;
    }
}
