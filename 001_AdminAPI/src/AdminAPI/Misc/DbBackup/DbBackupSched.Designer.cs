using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup {
    public partial class DbBackupSched: Wrapper.DbVariableView {
        public DbBackupSched() {
            InitializeComponent();
        }

        public override void Init() {
            AddView("DAILY", typeof(DbBackupSchedDaily));
            AddView("WEEKLY", typeof(DbBackupSchedWeekly));
            AddView("MONTHLY", typeof(DbBackupSchedMonthly));
            AddView("ONCE", typeof(DbBackupSchedOnce));

            SetDefaultView(null);

            SetVariablePar(AddNeededPar("DB_BACKUPS", "", "Sched"), "Sched");
        }
    }
}
