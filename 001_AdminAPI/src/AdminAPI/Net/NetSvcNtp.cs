/*
 * Builds the NTP settings page. Init registers the NTP_SOURCES table and hands it, with the
 * designer controls, to AssignNtp. SetData copies one row into the checkbox, the address box and
 * the status labels, and runs again when the language changes. User edits flow back through two
 * handlers: the checkbox flips the disabled flag, and any change to the address replaces all rows
 * with a new one. The shared m_Locked flag keeps those handlers from writing back while SetData
 * fills the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI.Net
{
    [Description("Nastavení synchronizace času pomocí protokolu NTP.")]
    public partial class NetSvcNtp : Wrapper.DbBasicView
    {
        public NetSvcNtp()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // The returned index is the only parameter AssignNtp binds with AddPar, and AssignNtp
            // reads it back through GetPar(0).
            int par = AddNeededPar("NTP_SOURCES", "", "", "", "Order");
            AddAssign(new AssignNtp(this, checkBoxEnable, labelServer, textServer,
                groupBoxStatus, labelSucceeded, labelFailed, labelNextSync, par));
        }
    }

    /// <summary>
    /// Logika pro stránku s nastaveními NTP.
    /// </summary>
    public class AssignNtp: Wrapper.DbAssignCommon
    {
        /// <summary>
        /// Stands for a time that has not happened yet. FromFileTimeUtc(0) is 1 January 1601 UTC.
        /// SetData compares Succeeded and NextSync with it and shows an empty label instead of that
        /// date.
        /// </summary>
        private DateTime m_NotYet = DateTime.FromFileTimeUtc(0);

        /// <summary>
        /// SetData sets Checked and Text, which raises CheckedChanged and TextChanged. Without this
        /// flag, ServerChanged would delete and reinsert the very rows being displayed.
        /// </summary>
        private bool m_Locked = false;

        private CheckBox m_Enabled;
        private Label m_ServerLabel;
        private TextBox m_ServerAddr;
        private GroupBox m_Status;
        private Label m_Succeeded;
        private Label m_Failed;
        private Label m_NextSync;

        public AssignNtp(Wrapper.DbBasicView view, CheckBox enabled, Label serverLabel, TextBox serverAddr,
            GroupBox status, Label succeeded, Label failed, Label nextSync, int par):
            base(view)
        {
            m_Enabled = enabled;
            m_ServerLabel = serverLabel;
            m_ServerAddr = serverAddr;
            m_Status = status;
            m_Succeeded = succeeded;
            m_Failed = failed;
            m_NextSync = nextSync;

            AddControl(m_Enabled);
            AddControl(m_ServerLabel);
            AddControl(m_ServerAddr);
            AddControl(m_Status);
            AddControl(m_Succeeded);
            AddControl(m_Failed);
            AddControl(m_NextSync);

            AddPar(par, true,
                new Wrapper.DbAssignColumn("Addr", typeof(object)),
                new Wrapper.DbAssignColumn("Flags_DISABLED", typeof(bool)),
                new Wrapper.DbAssignColumn("Status", typeof(object)),
                new Wrapper.DbAssignColumn("Succeeded", typeof(object)),
                new Wrapper.DbAssignColumn("NextSync", typeof(object)) );

            m_Enabled.CheckedChanged += new EventHandler(EnabledChanged);
            m_ServerAddr.TextChanged += new EventHandler(ServerChanged);

            CommonUtils.National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(OnLanguageChanged);
        }

        private void OnLanguageChanged(string lang_id)
        {
            try
            {
                // Formats the labels again with the new language's templates; any exception is
                // discarded.
                SetData(null);
            }
            catch
            {
            }
        }

        public override void SetEnabled(bool value)
        {
            m_Enabled.Enabled = value;
            // Both the page-wide flag and the checkbox must be on: a value of true with the box
            // unchecked still disables the address and the status group.
            m_ServerAddr.Enabled = value && m_Enabled.Checked;
            m_Status.Enabled = value && m_Enabled.Checked;
        }

        public override void ClearData()
        {
            m_Enabled.Checked = false;
            m_ServerAddr.Text = "";
            m_Succeeded.Text = "";
            m_NextSync.Text = "";
            m_Failed.Text = "";
        }

        public override void SetData(Wrapper.SetDataEvent e)
        {
            DataView view = GetPar(0);

            if (view == null || view.Count == 0)
            {
                return;
            }

            m_Locked = true;

            try
            {
                int i;

                // Finds the first row whose Flags_DISABLED is false. For rows [disabled, enabled]
                // it stops at 1. If every row is disabled, i ends at view.Count and is reset to 0,
                // so the checkbox shows unchecked.
                for (i = 0; i < view.Count && (bool)view[i]["Flags_DISABLED"]; i++);
                
                if (i >= view.Count)
                {
                    i = 0;
                }

                if (view.Count > 0)
                {
                    m_Enabled.Checked = !(bool)view[i]["Flags_DISABLED"];
                    m_ServerAddr.Text = (string)view[i]["Addr"];

                    if ((DateTime)view[i]["Succeeded"] == m_NotYet)
                    {
                        m_Succeeded.Text = "";
                    }
                    else
                    {
                        // The time is converted to local time, and its parts are passed to the
                        // template as arguments 0 to 5: year, month, day, hour, minute, second.
                        DateTime time = ((DateTime)view[i]["Succeeded"]).ToLocalTime();

                        m_Succeeded.Text = string.Format(
                            National.GetText("NTP_SUCCEEDED"),
                            time.Year,
                            time.Month,
                            time.Day,
                            time.Hour,
                            time.Minute,
                            time.Second);
                    }

                    if ((DateTime)view[i]["NextSync"] == m_NotYet)
                    {
                        m_NextSync.Text = "";
                    }
                    else
                    {
                        DateTime syncTime = (DateTime)view[i]["NextSync"];
                        DateTime time = syncTime.ToLocalTime();

                        m_NextSync.Text = string.Format(
                            National.GetText("NTP_NEXT_SYNC"),
                            time.Year,
                            time.Month,
                            time.Day,
                            time.Hour,
                            time.Minute,
                            time.Second);
                    }

                    // OK and NOT_USED_YET clear the failure text. Two known codes get specific
                    // texts, and any other code falls back to NTP_FAILED_0.
                    switch ((string)view[i]["Status"])
                    {
                        case "OK":
                        case "NOT_USED_YET":
                            m_Failed.Text = "";
                            break;

                        case "INVALID_ADDRESS":
                            m_Failed.Text = National.GetText("NTP_FAILED_1");
                            break;

                        case "NOT_ENOUGH_VALID_RESPONSES":
                            m_Failed.Text = National.GetText("NTP_FAILED_2");
                            break;

                        default:
                            m_Failed.Text = National.GetText("NTP_FAILED_0");
                            break;
                    }

                    
                }
                else
                {
                    ClearData();
                }
            }
            finally
            {
                // Cleared in finally, so a failing cast does not leave both handlers blocked for
                // good.
                m_Locked = false;
            }

            // Runs only after the lock is released and only when rows were loaded; the early
            // return skips it.
            RefreshEnabled();
        }

        private void EnabledChanged(object sender, EventArgs e)
        {
            DataView view = GetPar(0);

            if (m_Locked || view == null)
            {
                return;
            }

            if (view.Count > 0)
            {
                // Only the first row is updated, and it stores the inverse of the checkbox.
                view[0]["Flags_DISABLED"] = !m_Enabled.Checked;
            }

            RefreshEnabled();
        }

        private void ServerChanged(object sender, EventArgs e)
        {
            DataView view = GetPar(0);

            if (m_Locked || view == null)
            {
                return;
            }

            // Deletes at index 0 until the view is empty, because a deleted row leaves the view
            // and the remaining rows shift down. This runs on every TextChanged, so each keystroke
            // drops the stored status and times.
            while (view.Count > 0)
            {
                view.Delete(0);
            }

            // An empty address leaves no rows. Otherwise one row is inserted with status
            // NOT_USED_YET, which SetData shows as no failure, and with its disabled flag taken
            // from the checkbox.
            if (m_ServerAddr.Text.Length > 0)
            {
                m_View.m_Accessor.Begin(null);
                m_View.m_Accessor.Insert(view.Table.TableName, m_ServerAddr.Text,
                    new Wrapper.DbColFill("Status", "NOT_USED_YET"),
                    new Wrapper.DbColFill("Flags_DISABLED", !m_Enabled.Checked));
                m_View.m_Accessor.End();
            }
        }

    }
}
