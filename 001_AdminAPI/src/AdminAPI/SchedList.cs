/*
 * Lists scheduled tasks by name in a sorted list box and offers add, remove and rename through its
 * context menu. Init declares the SCHED_TASKS parameter and wires a list-box assignment that shows
 * each task and provides the selected row as SchedTaskId. Adding opens a name-and-type dialog and
 * inserts a new row. Removing and renaming are delegated to that assignment, so Init must have run
 * before any menu item is used.
 */
using System;
using Wrapper;

namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            public partial class SchedList : DbBasicView
            {
                private DbAssignListBox m_ListBox;
                private int m_SchedTasks;

                public SchedList()
                {
                    InitializeComponent();
                }

                public override void Init()
                {
                    // Id, Type and Name are requested; the list itself uses only the Name and Id
                    // columns.
                    m_SchedTasks = AddNeededPar("SCHED_TASKS", "", "Id,Type,Name");
                    m_ListBox = new DbAssignListBox(this, listBox1, null);
                    m_ListBox.AddProvidedPars("SchedTaskId");
                    // Rows come from the SCHED_TASKS parameter, using the Name and Id columns.
                    m_ListBox.AddParFiller(m_SchedTasks, null, "Name", "Id");

                    AddAssign(m_ListBox);
                }

                private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
                {                    
                    // Each entry pairs a localization key shown in the dialog with the value
                    // stored in the Type column; for example, choosing the LDAP entry stores
                    // LDAP_SYNC.
                    AdminAPI.CC.Add.AddNameType add = new AdminAPI.CC.Add.AddNameType(new System.Collections.Generic.List<AdminAPI.CC.Add.CCAddNameTypeItem>(){
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_DB_BACKUP", "BACKUP_DB"),
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_RESET_PBX","RESET_PBX"),
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_RESET_UMTS", "RESET_UMTS"),
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_PBX_KEEPALIVE", "PBX_KEEPALIVE"),
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_LDAP_SYNC", "LDAP_SYNC"),
                                                                new AdminAPI.CC.Add.CCAddNameEnumItem("SCHED_TASK_EXPORT_PROV", "EXPORT_PROV")
                                                            }, "SCHED_TASK_ADD", "COMMON_TITLE");
                    // The pattern allows only ASCII letters, digits and spaces, and because of the
                    // * it also accepts an empty name.
                    add.textBox1.Regexp = @"^[a-zA-Z0-9 ]*$";
                    if (add.ShowDialog(false) == System.Windows.Forms.DialogResult.OK)
                    {
                        Accessor.Begin();
                        // The new row stores the chosen type's m_Value, the typed name and the
                        // current local time split into separate fields; at 14:05, Hour is 14 and
                        // Min is 5.
                        Accessor.Insert("SCHED_TASKS", "", new Wrapper.DbColFill("Type", ((AdminAPI.CC.Add.CCAddNameEnumItem)add.comboBox1.SelectedItem).m_Value), new Wrapper.DbColFill("Name", add.textBox1.Text),
                                                          new Wrapper.DbColFill("Year", DateTime.Now.Year), new Wrapper.DbColFill("Month", DateTime.Now.Month), new Wrapper.DbColFill("Day", DateTime.Now.Day),
                                                          new Wrapper.DbColFill("Hour", DateTime.Now.Hour), new Wrapper.DbColFill("Min", DateTime.Now.Minute));                        
                        Accessor.End();
                    }
                }

                private void removeToolStripMenuItem_Click(object sender, System.EventArgs e)
                {
                    // Deletion acts on the list box assignment's selected row.
                    m_ListBox.Delete();
                }

                private void renameToolStripMenuItem_Click(object sender, System.EventArgs e)
                {
                    // Renaming edits the Name column of the selected row through the same
                    // assignment.
                    m_ListBox.Rename("Name", "SCHED_TASK_UNKNOWN");
                }
            }
        }
    }
}
