/*
 * Shows a run-now button when the selected scheduled task has one of six known Types, and on click
 * checks the current user's role before sending the matching CTI request. SetData reacts to the
 * task parameter. The click handler reads SEC_LOGINS through a temporary DbBasicView, and its
 * callback OnButtonClickCacheDone works out admin status and passes it to OnButtonClickAction.
 * That method dispatches on the same Type, either to a static confirm-and-send dialog or to an
 * error message. Each dialog sends only after DbMain.CheckSaved returns true and the user answers
 * Yes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using System.Xml;
using CommonUtils;


namespace AdminAPI.Misc
{
	/// <summary>
    /// Gives ability to run task before schedule.
	/// </summary>
	public class DbBackupDoNow: DbAssignCommon
	{
        /// <summary>
        /// Label.
        /// </summary>
        private Label m_Label;
        /// <summary>
        /// Button.
        /// </summary>
        private Button m_Button;
        /// <summary>
        /// Number of parameter (tasks).
        /// </summary>
        private int m_Par;
        /// <summary>
        /// Download right role to decide.
        /// </summary>
        private DbBasicView m_RoleDBV;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">Parent view.</param>
        /// <param name="label">Label.</param>
        /// <param name="button">Button.</param>
        /// <param name="par">Number of parameter (tasks).</param>
        public DbBackupDoNow(DbBasicView view, Label label, Button button, int par): base(view)
        {
            m_Par = par;
            m_Label = label;
            m_Button = button;
            // The handler is attached here, so each DbBackupDoNow built on the same button adds
            // one more click handler.
            button.Click += OnButtonClick;
            // Registers the task parameter with its Id column typed as Decimal; GetPar(m_Par)
            // later returns the selected task rows as a DataView.
            AddPar(par, true, "Id", typeof(System.Decimal));
        }


        /// <summary>
        /// Hide all.
        /// </summary>
        public override void ClearData()
        {
            // Hides both controls without looking at the parameter.
            m_Label.Visible = false;
            m_Button.Visible = false;
        }


        /// <summary>
        /// React on change of selected backup.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            // If GetPar throws, the method returns early and the label and button keep whatever
            // visibility they already had.
            DataView view = null;
            try
            {
                view = GetPar(m_Par);
            }
            catch
            {
                return;
            }
            // No task is selected, so both controls are hidden.
            if (view == null)
            {
                m_Label.Visible = false;
                m_Button.Visible = false;
                return;
            }

            // The button starts hidden and only a listed Type turns it back on. An empty view or
            // any other Type string leaves it hidden, and only the first row is examined.
            m_Button.Visible = false;
            if (view.Count > 0)
            {
                switch ((String)view[0]["Type"])
                {
                    case "BACKUP_DB":
                        m_Button.Visible = true;
                        break;
                    case "RESET_PBX":
                        m_Button.Visible = true;
                        break;
                    case "RESET_UMTS":
                        m_Button.Visible = true;
                        break;
                    case "PBX_KEEPALIVE":
                        m_Button.Visible = true;
                        break;
                    case "EXPORT_PROV":
                        m_Button.Visible = true;
                        break;
                    case "LDAP_SYNC":
                        m_Button.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Button clicked, reads user roles to decide.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void OnButtonClick(Object sender, EventArgs e)
        {
            // Releases a role view left over from an earlier click that has not finished, so at
            // most one role view is held at a time.
            if (m_RoleDBV != null) { m_RoleDBV.Dispose(); m_RoleDBV = null; }
            m_RoleDBV = new DbBasicView();

            // Without a logged-in user no role lookup takes place, and the not-admin message is
            // shown instead.
            if ((WrapperMain.ActualUser != null) && (m_RoleDBV != null))
            {
                // OnButtonClickCacheDone is registered as the handler for the read of login names
                // and roles that is queued between Begin and End.
                m_RoleDBV.Accessor.Begin(OnButtonClickCacheDone);
                m_RoleDBV.Accessor.ReadColumns("SEC_LOGINS", "UserName_Login,Role");
                m_RoleDBV.Accessor.End();
            }
            else
            {
                MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Check role.
        /// </summary>
        private void OnButtonClickCacheDone()
        {
            // Reads the table requested in OnButtonClick; a null table counts as not admin.
            DbDataTable table = m_RoleDBV.Accessor.GetTable("SEC_LOGINS");

            if (table != null)
            {
                // Doubling apostrophes keeps the name a single string literal inside the filter,
                // so O'Hara becomes 'O''Hara'. Concatenating with an empty string turns the user
                // object into its string form.
                DataRow[] selectedRows = table.Select(String.Format("UserName_Login='{0}'", ("" + WrapperMain.ActualUser).Replace("'", "''")));

                // The user counts as admin only when exactly one login matches and its Role is
                // exactly ADMIN; no match or several matches both give false.
                if ((selectedRows != null) && (selectedRows.Length == 1))
                {
                    if ((String)selectedRows[0]["Role"] == "ADMIN")
                        OnButtonClickAction(true);
                    else
                        OnButtonClickAction(false);
                }
                else
                    OnButtonClickAction(false);
            }
            else
                OnButtonClickAction(false);

            // The role view is used once and then released, so the next click builds a fresh one.
            if (m_RoleDBV != null) { m_RoleDBV.Dispose(); m_RoleDBV = null; }
        }


        /// <summary>
        /// Runs the selected task.
        /// </summary>
        /// <param name="isAdmin">True if user is admin.</param>
        private void OnButtonClickAction(bool isAdmin)
        {
            // Reads the selection again at this point, so the action follows the task that is
            // selected when the role check finishes.
            DataView view = GetPar(m_Par);
            if (view == null)
            {
                return;
            }
            switch ((String)view[0]["Type"])
            {
                case "BACKUP_DB":
                    // Admins get the confirm dialog; everyone else gets the not-admin error box.
                    // The other admin-only cases below follow the same pattern.
                    if (isAdmin == true)
                    {
                        DbBackupDialog("SCHED_TASK_DB_BACKUP", "SCHED_TASK_DB_BACKUP_QUERY");
                    }
                    else
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case "RESET_PBX":
                    if (isAdmin == true)
                    {
                        Main.RestartPbxDialog("RESET_PBX_CAPTION_QUERY", "RESET_PBX_TEXT_QUERY");
                    }
                    else
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "RESET_UMTS":
                    if (isAdmin == true)
                    {
                        ResetUmtsDialog("SCHED_TASK_RESET_UMTS", "SCHED_TASK_RESET_UMTS_QUERY");
                    }
                    else
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "PBX_KEEPALIVE":
                    // PBX_KEEPALIVE sends its request without looking at isAdmin, so it runs for
                    // any user whose role read completes.
                    CtiRequestGeneric request = new CtiRequestGeneric(new CtiMessage("CTI_PBX_KEEPALIVE_REQ"));
                    request.Send();

                    MessageBox.Show(National.GetText("SCHED_TASK_DONE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK);
                    break;                
                case "LDAP_SYNC":
                    if (isAdmin == true)
                    {
                        // The task row's Reference is cast to decimal and passed on as the
                        // request's reference value.
                        LdapSyncDialog("SCHED_TASK_LDAP_SYNC", "SCHED_TASK_LDAP_SYNC_QUERY", (decimal)view[0]["Reference"]);
                    }
                    else
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                    break;
                case "EXPORT_PROV":
                    if (isAdmin == true)
                    {
                        ExportProvDialog("SCHED_TASK_EXPORT_PROV", "SCHED_TASK_EXPORT_PROV_QUERY", (decimal)view[0]["Reference"]);
                    }
                    else
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Does nothing unless DbMain.CheckSaved returns true. The Done message appears straight
        /// after Send returns.
        /// </summary>
        public static void DbBackupDialog(string CaptionTag,
            string TextTag)
        {
            if (DbMain.CheckSaved() == true)
            {
                DbYesNoForm caplForm = new DbYesNoForm(
                    CaptionTag,
                    TextTag);

                caplForm.ShowDialog();

                // Any result other than Yes skips the request and the message.
                if (caplForm.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.Yes)
                {

                    CtiRequestGeneric request = new CtiRequestGeneric(new CtiMessage("CTI_DB_BACKUP_REQ"));
                    request.Send();

                    MessageBox.Show(National.GetText("SCHED_TASK_DONE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK);
                }

            }
        }

        /// <summary>
        /// Follows the same confirm-then-send flow as DbBackupDialog, with CTI_RESET_UMTS_REQ as
        /// the request.
        /// </summary>
        public static void ResetUmtsDialog(string CaptionTag,
            string TextTag)
        {
            if (DbMain.CheckSaved() == true)
            {
                DbYesNoForm caplForm = new DbYesNoForm(
                    CaptionTag,
                    TextTag);

                caplForm.ShowDialog();

                if (caplForm.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.Yes)
                {

                    CtiRequestGeneric request = new CtiRequestGeneric(new CtiMessage("CTI_RESET_UMTS_REQ"));
                    request.Send();

                    MessageBox.Show(National.GetText("SCHED_TASK_DONE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK);
                }

            }
        }

        /// <summary>
        /// Adds a CTI_IE_REFERENCE element to the request, with a Ref attribute holding the
        /// reference in its decimal string form; for example, 12 becomes "12".
        /// </summary>
        public static void LdapSyncDialog(string CaptionTag, string TextTag, decimal reference)
        {
            if (DbMain.CheckSaved() == true)
            {
                DbYesNoForm caplForm = new DbYesNoForm(
                    CaptionTag,
                    TextTag);

                caplForm.ShowDialog();

                if (caplForm.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.Yes)
                {
                    CtiMessage message = new CtiMessage("CTI_LDAP_SYNC_REQ");
                    XmlElement msgReference = message.AppendIE("CTI_IE_REFERENCE");
                    msgReference.SetAttribute("Ref", reference.ToString());

                    CtiRequestGeneric request = new CtiRequestGeneric(message);
                    request.Send();

                    MessageBox.Show(National.GetText("SCHED_TASK_DONE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK);
                }

            }
        }

        /// <summary>
        /// Same as LdapSyncDialog apart from the CTI_EXPORT_PROV_REQ message name.
        /// </summary>
        public static void ExportProvDialog(string CaptionTag, string TextTag, decimal reference)
        {
            if (DbMain.CheckSaved() == true)
            {
                DbYesNoForm caplForm = new DbYesNoForm(
                    CaptionTag,
                    TextTag);

                caplForm.ShowDialog();

                if (caplForm.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.Yes)
                {
                    CtiMessage message = new CtiMessage("CTI_EXPORT_PROV_REQ");
                    XmlElement msgReference = message.AppendIE("CTI_IE_REFERENCE");
                    msgReference.SetAttribute("Ref", reference.ToString());
                    CtiRequestGeneric request = new CtiRequestGeneric(message);
                    request.Send();

                    MessageBox.Show(National.GetText("SCHED_TASK_DONE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK);
                }

            }
        }

    }
}
