using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup {
    public partial class DbBackupSchedOnce: Wrapper.DbBasicView {
        public DbBackupSchedOnce() {
            InitializeComponent();
        }

        public override void Init() {
            int par;

            par = AddNeededPar("DB_BACKUPS", "", "");
            AddAssign(new AssignDateTime(this, dtRunAt, lbRunAt, par, "Year,Month,Day"));
        }
    }
}
