/*
 * Edits the one-time run date of a task row from the SCHED_TASKS parameter by binding the date
 * picker to its Year, Month and Day columns.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Misc.Scheduler
{
    public partial class DbBackupSchedOnce : DbBasicView
    {
        private Cfg m_cfg;

        public class Cfg
        {
            public bool setMinDate = true;

            public Cfg()
            {
            }

            public Cfg(bool setMinDate)
            {
                this.setMinDate = setMinDate;
            }
        }        

        public DbBackupSchedOnce()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // A Cfg passed as the view parameter can turn off the lower limit; any other or
            // missing parameter gives the default, which sets MinDate to today.
            m_cfg = m_Parameter as Cfg ?? new Cfg();
            int par = AddNeededPar("SCHED_TASKS", "Par(TaskId)", "");
            if (m_cfg.setMinDate)
            {
                dtRunAt.MinDate = System.DateTime.Today;
            }
            AddAssign(new AssignDateTime(this, dtRunAt, lbRunAt, par, "Year,Month,Day"));
        }
    }
}
