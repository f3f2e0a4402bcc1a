using System;
using System.Windows.Forms;

namespace AdminAPI.Misc.DbBackup {
    public partial class DbBackupSchedDaily: Wrapper.DbBasicView {
        public DbBackupSchedDaily() {
            InitializeComponent();
        }

        public override void Init() {
            int par;

            par = AddNeededPar("DB_BACKUPS", "", "");
            Assign(nbDays, lbDays, par, "Days", 1m);
        }

        private void lbDays_EnabledChanged(object sender, EventArgs e) {
            lbEach.Enabled = lbDays.Enabled;
        }
    }
}
