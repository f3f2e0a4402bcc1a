/*
 * Builds the scheduled-task list from the SCHED_TASKS table and, when connected, joins in each
 * task's next run time from SCHED_TASKS_INFO. SetDataView rebuilds a private table of Id,
 * localized Type and Name, plus NextRun and a summary Description when the info table exists, and
 * exposes it through a sorted view. It runs again on every table change and every language change.
 * InsertSched and UpdateSched open a SchedAdd dialog and write the chosen name and type back to
 * the row. For an insert the dialog is deferred to a timer tick after the accessor callback, and
 * cancelling it deletes the new row.
 */
using System;
using System.Data;
using Wrapper;
using System.Collections;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            /// <summary>
            /// SchedulerParser class is able to parse this structure  
            /// </summary>
            public class SchedPar : DbNeededPar
            {
                const string m_NameOfSchedTasksTable = "SCHED_TASKS";
                const string m_NameOfSchedTasksInfoTable = "SCHED_TASKS_INFO";
                /// <summary>
                /// Private display table rebuilt by SetDataView; its Type column holds localized
                /// text, not the stored type code.
                /// </summary>
                private DataTable m_Table;
                /// <summary>
                /// Created once over m_Table, so the same view object is handed out after each
                /// rebuild and only its Sort changes.
                /// </summary>
                private DataView m_CommonDataView;
                private DbAccessor m_Accessor;
                private Timer m_DelayTimer;
                /// <summary>
                /// Names of all current tasks, refilled on each rebuild and passed to every
                /// SchedAdd dialog.
                /// </summary>
                private ArrayList m_ArrayTemp;
                public SchedPar(DbBasicView view)
                    : base(view)
                {
                    AddTab(m_NameOfSchedTasksTable, new string[] { 
            "Id",
            "Type",
            "Name",
            "Sched",
            "Ordinal",
            "DayOfWeek",
            "DayOfMonth",
            "Hour",
            "Min",
            "Flags_MONTHLY_BY_ORDINAL",
            "Year",
            "Month",
            "Days",
            "Day",
            "Weeks",
            "MaskOfDays_MONDAY_MASK",
            "MaskOfDays_TUESDAY_MASK",
            "MaskOfDays_WEDNESDAY_MASK",
            "MaskOfDays_THURSDAY_MASK",
            "MaskOfDays_FRIDAY_MASK", 
            "MaskOfDays_SATURDAY_MASK",
            "MaskOfDays_SUNDAY_MASK",
            "MaskOfMonths_JANUARY_OFFSET",
            "MaskOfMonths_FEBRUARY_OFFSET",
            "MaskOfMonths_MARCH_OFFSET",
            "MaskOfMonths_APRIL_OFFSET",
            "MaskOfMonths_MAY_OFFSET",
            "MaskOfMonths_JUNE_OFFSET",
            "MaskOfMonths_JULY_OFFSET" ,
            "MaskOfMonths_AUGUST_OFFSET",
            "MaskOfMonths_SEPTEMBER_OFFSET",
            "MaskOfMonths_OCTOBER_OFFSET",
            "MaskOfMonths_NOVEMBER_OFFSET" ,
            "MaskOfMonths_DECEMBER_OFFSET"
                    });

                    m_Table = new DbDataTable();
                    m_Table.Columns.Add(new DataColumn("Id", typeof(decimal)));
                    m_Table.Columns.Add(new DataColumn("Type", typeof(string)));
                    m_Table.Columns.Add(new DataColumn("Name", typeof(string)));
                    
                    // The info table and the NextRun and Description columns exist only in Online
                    // or OfflineConnected mode; in other modes SetDataView finds no info table and
                    // sorts by Name.
                    if (WrapperMain.Mode == DbMode.Online || WrapperMain.Mode == DbMode.OfflineConnected)
                    {
                        AddTab(m_NameOfSchedTasksInfoTable, new string[] { 
                            "Id",
                            "NextRun"
                        });

                        m_Table.Columns.Add(new DataColumn("NextRun", typeof(DateTime)));
                        m_Table.Columns.Add(new DataColumn("Description", typeof(string)));
                    }

                    m_ArrayTemp = new ArrayList();
                    m_Accessor = new DbAccessor();
                    m_CommonDataView = new DataView(m_Table, string.Empty, string.Empty, DataViewRowState.CurrentRows);
                    
                    m_DelayTimer = new Timer();
                    // 100 ms delay between the insert callback and the dialog opening.
                    m_DelayTimer.Interval = 100;
                    m_DelayTimer.Tick += new EventHandler(m_DelayTimer_Tick);

                    National.OnLanguageChanged += new National.LanguageChanged(National_OnLanguageChanged);
                }

                void National_OnLanguageChanged(string lang_id)
                {
                    SetDataView();
                }
                
                void m_DelayTimer_Tick(object sender, EventArgs e)
                {
                    m_DelayTimer.Stop();
                    // m_LastInserted is the row the accessor just inserted; when there is none,
                    // the tick does nothing more.
                    if (m_Accessor.m_LastInserted != null)
                    {
                        SchedAdd sched = new SchedAdd((decimal)m_Accessor.m_LastInserted["Id"], m_ArrayTemp, null, null);
                        // The main form is disabled while the dialog is open and re-enabled after
                        // either outcome.
                        WrapperMain.MainForm.Enabled = false;
                        if (sched.ShowDialog() == DialogResult.OK)
                        {                            
                            m_Accessor.m_LastInserted.BeginEdit();
                            m_Accessor.m_LastInserted["Name"] = sched.SetSchedName();
                            m_Accessor.m_LastInserted["Type"] = sched.SetSchedType();                          
                            m_Accessor.m_LastInserted.EndEdit();
                        }
                        else
                        {
                            // Cancelling removes the row that InsertSched added without any column
                            // fills.
                            DataRow row_to_remove = m_Accessor.m_LastInserted;

                            m_Accessor.Begin(null);
                            m_Accessor.Delete(row_to_remove);
                            m_Accessor.End();
                        }
                        WrapperMain.MainForm.Enabled = true;
                    }
                }
                private DataRow NewRow(DataRow File)
                {
                    DataRow row = m_Table.NewRow();                    
                    row["Id"] = File["Id"];
                    // Type is shown through GetType; for example, a stored BACKUP_DB becomes the
                    // text for the key SCHED_TYPE_TASK_BACKUP_DB, and an empty type shows invalid.
                    row["Type"] = GetType(File["Type"].ToString());
                    row["Name"] = File["Name"];
                    return row;
                }

                private string GetType(string type)
                {
                    if (!string.IsNullOrEmpty(type))
                    {
                        return National.GetText("SCHED_TYPE_TASK_" + type);
                    }
                    else
                    {
                        return "invalid";
                    }
                }
                /// <summary>
                /// Fills local data view by par items
                /// </summary>
                protected override void SetDataView()
                {
                    DataTable table = GetTable(m_NameOfSchedTasksTable);

                    if (table == null)
                        m_DataView = null;
                    else
                    {
                        // The name list and the display table are both emptied first, so a rebuild
                        // never duplicates rows.
                        m_ArrayTemp.Clear();

                        m_Table.Rows.Clear();
                        DataRow[] rows = table.Select("", string.Empty, DataViewRowState.CurrentRows);
                        DataTable ntable = GetTable(m_NameOfSchedTasksInfoTable);

                        foreach (DataRow row in rows)
                        {
                            // Deleted and detached rows are skipped, so they neither appear in the
                            // list nor count as existing names.
                            if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                            {
                                DataRow srow = NewRow(row);
                                m_ArrayTemp.Add(row["Name"]);
                                if (ntable != null)
                                {
                                    // Info rows are matched by Id and only the first match is
                                    // used; tasks without a match keep an empty NextRun and
                                    // Description.
                                    DataRow[] nrows = ntable.Select("Id=" + row["Id"].ToString());

                                    if (nrows.Length > 0)
                                    {
                                        srow["NextRun"] = nrows[0]["NextRun"];
                                        // Next runs before today are replaced by
                                        // DateTime.MaxValue, which sorts them last and makes the
                                        // grid column show its not-recognized text; a run dated
                                        // yesterday ends up after every upcoming task.
                                        if ((DateTime)srow["NextRun"] < DateTime.Today)
                                        {
                                            srow["NextRun"] = DateTime.MaxValue;
                                        }
                                        srow["Description"] = SchedSummary.FormatSummary(row);
                                    }
                                }
                                m_Table.Rows.Add(srow);
                            }
                        }

                        // Sorting by NextRun puts the soonest run first; without run data the list
                        // is sorted by name.
                        if (ntable != null)
                            m_CommonDataView.Sort = "NextRun";
                        else
                            m_CommonDataView.Sort = "Name";

                        m_DataView = m_CommonDataView;

                        SetEvents();
                    }
                }

                /// <summary>
                /// Sets data view local variable based on any tables data changes
                /// </summary>
                public override void TablesChanged(ChangedEvent ch_event)
                {
                    SetDataView();
                }

                public void DeleteSched(decimal id)
                {
                    // Removal goes through the SchedRemove XML command with the task id, not
                    // through m_Accessor.
                    DbXmlExecutor.Execute("SchedRemove", null, id);
                }

                public void InsertSched()
                {
                    // InsertSchedDone is passed as the completion callback and only starts the
                    // timer; the dialog itself opens on a later tick.
                    m_Accessor.Begin(new WrapperVoidDel(InsertSchedDone));
                    m_Accessor.Insert(m_NameOfSchedTasksTable, "");
                    m_Accessor.End();
                }

                void InsertSchedDone()
                {
                    m_DelayTimer.Start();
                }

                public void UpdateSched(decimal index)
                {
                    DataTable tab = m_Accessor.GetTable(m_NameOfSchedTasksTable);
                    // The task is looked up by Id in the accessor's copy of SCHED_TASKS; an
                    // unknown id does nothing.
                    DataRow[] rows = tab.Select("Id = '" + index + "'");
                    if (rows.Length > 0)
                    {
                        // The dialog starts from the current name and type, and Name and Type are
                        // written back only on OK.
                        SchedAdd sadd = new SchedAdd(index, m_ArrayTemp, (string)rows[0]["Name"], (string)rows[0]["Type"]);               
                        if ( sadd.ShowDialog() == DialogResult.OK)
                        {
                            rows[0].BeginEdit();
                            rows[0]["Name"] = sadd.SetSchedName();
                            rows[0]["Type"] = sadd.SetSchedType();
                            rows[0].EndEdit();                          
                        }                        
                    }
                }
            }
        }
    }
}
