/*
 * Schedule editor panel for one scheduled task. Init binds the schedule combo and the run-time
 * picker to a SCHED_TASKS row, taken either from a parent-provided parameter or from a fixed id
 * set through SetTaskId, and republishes that row's Id as TaskId. The combo's selection decides
 * whether the time label and picker are shown. The two advanced child panels share one position in
 * the layout, and the owner shows or hides them through SetVisibleAdvLdap and SetVisibleAdvProv.
 */
using System;
using Wrapper;

namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            public partial class Sched : DbBasicView
            {
                /// <summary>
                /// -1 means no fixed task, so Init follows the parent parameter named by m_ParName
                /// instead.
                /// </summary>
                public decimal m_TaskId = -1;
                public string m_ParName = "TaskId";

                public Sched()
                {
                    InitializeComponent();                    

                    // The children are registered here in the constructor, and Init later
                    // initializes each one through InitView.
                    AddChildView(schedSpec);
                    AddChildView(schedAdvL);
                    AddChildView(schedAdvP);
                }

                public override void Init()
                {
                    int task_id = -1;
                    if (m_TaskId == -1)
                    {
                        AddProvidedParFromParent(m_ParName);
                        // The row filter is built from the parent parameter's name; with the
                        // default name it reads "Par(TaskId)".
                        task_id = AddNeededPar("SCHED_TASKS", String.Format("Par({0})", m_ParName), "");
                        AddProvidedParFromColumn("TaskId", task_id, "Id");
                    }
                    else
                    {
                        task_id = AddNeededPar("SCHED_TASKS", m_TaskId.ToString(), "");
                        AddProvidedParFromColumn("TaskId", task_id, "Id");
                    }

                    Assign(comboSched, lbSched, task_id, "Sched", "SCHED_");
                    AddAssign(new AssignDateTime(this, dtTime, lbTime, task_id, ",,,Hour,Min"));

                    // schedSpec gets m_Parameter when it is a DbBackupSchedOnce.Cfg and a fresh
                    // default Cfg otherwise, so it never receives null.
                    InitView(schedSpec, m_Parameter as DbBackupSchedOnce.Cfg ?? new DbBackupSchedOnce.Cfg());                
                    InitView(schedAdvL, null);
                    InitView(schedAdvP, null);

                    // The handler is called once by hand so the time controls match the initial
                    // selection without waiting for a change event.
                    comboSched_SelectedValueChanged(this, null);
                }

                private void comboSched_SelectedValueChanged(object sender, System.EventArgs e)
                {
                    object obj = comboSched.SelectedItem;
                    if (obj == null)
                    {
                        return;
                    }
                    try
                    {
                        // An item that is not a DbAssignEnumItem, or any failure below, is
                        // swallowed and leaves visibility as it was.
                        DbAssignEnumItem combo = (DbAssignEnumItem)obj;
                        // Only the value NONE hides the run-time controls; every other schedule
                        // choice shows them.
                        if (combo.m_Value.ToString() != "NONE")
                        {
                            dtTime.Visible = true;
                            lbTime.Visible = true;
                        }
                        else
                        {
                            dtTime.Visible = false;
                            lbTime.Visible = false;
                        }
                    }
                    catch 
                    {
                    }
                }

                public void SetVisibleAdvLdap(bool val)
                {
                    schedAdvL.Visible = val;
                }

                public void SetVisibleAdvProv(bool val)
                {
                    schedAdvP.Visible = val;
                }

                /// <summary>
                /// Call this before Init so the fixed-id branch is taken; it also pushes the same
                /// id into both advanced panels.
                /// </summary>
                public void SetTaskId(decimal id) 
                {
                    m_TaskId = id;
                    schedAdvL.m_TaskId = id;
                    schedAdvP.m_TaskId = id;
                }
            }
        }
    }
}
