/*
 * Wizard page with two options, starting the web server and creating default logins, which it
 * applies once when processed before choosing the next page. Process loads the HTTP row of
 * SYS_SERVICES through the shared DbAccessor, with WebServerDone as the callback that writes the
 * web-server choice into that row. If the logins box is ticked, it also runs the GetMissingLogins
 * task. Both callbacks report to m_ResultItem when one is set. GetNext reads SIPCreated from the
 * shared blackboard to choose between the two follow-up pages that the caller assigns to the
 * public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.Misc.Security;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public class AssistantItem : UserControl, IWizardItem
    {
        #region vars

        private IWizardItem m_Previous;
        public IWizardItem m_DomainSettings;
        public IWizardItem m_SMTPSettings;
        public ResultItem m_ResultItem;
        /// <summary>
        /// Dictionary shared with other wizard pages. This page only reads the SIPCreated entry,
        /// which must hold a bool when present because GetNext casts it.
        /// </summary>
        private Dictionary<string, object> m_Blackboard;
        private bool m_AutoProcess = false;
        /// <summary>
        /// Makes Process do its work at most once per instance, whether it is reached through
        /// GetNext with AutoProcess or called directly.
        /// </summary>
        private bool processed = false;
        private DbAccessor m_Accessor;

        private IContainer components = null;
        private Label label1;
        private CheckBox cbxStartWebServer;
        private CheckBox cbxDefaultLogins;

        #endregion

        public bool AutoProcess
        {
            get
            {
                return m_AutoProcess;
            }
            set
            {
                m_AutoProcess = value;
            }
        }

        #region construction

        public AssistantItem(DbAccessor accessor, Dictionary<string, object> blackboard)
        {
            InitializeComponent();
            m_Accessor = accessor;
            m_Blackboard = blackboard;
            // Gaining focus raises DataFilled again, always with true because Filled is constant.
            GotFocus += new EventHandler(AssistantItem_GotFocus);
            Hide();
        }

        void AssistantItem_GotFocus(object sender, EventArgs e)
        {
            if (DataFilled != null)
            {
	            DataFilled(this, new DataFilledEventArgs(Filled));
            }
        }

        #endregion

        #region IWizardItem

        public event EventHandler<DataFilledEventArgs> DataFilled;

        /// <summary>
        /// Always reports complete, whatever the checkbox states.
        /// </summary>
        public bool Filled
        {
            get
            {
                return true;
            }
        }

        public WizardButtons Buttons
        {
            get
            {
                return WizardButtons.PrevNextCancel;
            }
        }
        
        public IWizardItem GetNext()
        {
            // With AutoProcess set, moving forward applies the options first. The processed flag
            // keeps a later direct Process call from repeating them.
            if (m_AutoProcess)
            {
                Process();
            }
            object SIPCreatedObj;
            // A missing SIPCreated entry counts as false, so the SMTP page follows. A true value
            // routes to the domain-settings page instead.
            if (!m_Blackboard.TryGetValue("SIPCreated", out SIPCreatedObj))
            {
                SIPCreatedObj = false;
            }
            bool SIPCreated = (bool)SIPCreatedObj;
            if (SIPCreated)
            {
                return m_DomainSettings;
            }
            else
            {
                return m_SMTPSettings;
            }
        }

        public IWizardItem GetPrevious()
        {
            return m_Previous;
        }

        public void SetPrevious(IWizardItem item)
        {
            m_Previous = item;
        }

        public void Process()
        {
            if (processed)
            {
                return;
            }

            // Begin registers WebServerDone as the callback for the batch that loads the HTTP
            // service row. The row is edited in that callback, not here.
            m_Accessor.Begin(WebServerDone);
            m_Accessor.ReadRows("SYS_SERVICES", "HTTP");
        	m_Accessor.End();

            // Default logins are only requested when the box is ticked, and LoginsDone receives
            // the task.
            if (cbxDefaultLogins.Checked)
            {
                DbXmlExecutor.Execute("GetMissingLogins", LoginsDone, new UserRightsList.UserLogin());
            }

            processed = true;
            Enabled = false;
        }

        private void WebServerDone()
        {
            DataTable services = m_Accessor.GetTable("SYS_SERVICES");
			// Every row whose Id is HTTP gets its Enabled column from the checkbox. If no row
			// matches, nothing is written, but the result line is still added.
			DataRow[] rows = services.Select("Id='HTTP'");
		    foreach (DataRow dr in rows)
            {
                dr["Enabled"] = cbxStartWebServer.Checked;
            }
            if (m_ResultItem != null)
			{
				m_ResultItem.InsertLeftRightText("WIZITEM_ASSISTANTITEM_STARTWEBSERVERDONE", cbxStartWebServer.Checked ? "COMMON_YES" : "COMMON_NO", true);
			}
		}

        private void LoginsDone(DbXmlTask task)
        {
            if (m_ResultItem != null)
            {
                m_ResultItem.InsertLeftRightText("WIZITEM_ASSISTANTITEM_DEFAULTLOGINSDONE", "COMMON_OK", true);
            }
        }

        void IWizardItem.Show()
        {
            Show();
        }
        void IWizardItem.Hide()
        {
            Hide();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cbxStartWebServer = new CheckBox();
            this.cbxDefaultLogins = new CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(225, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "WIZITEM_ASSISTANTITEM_HEADER";
            this.label1.Text = "WIZITEM_ASSISTANTITEM_HEADER";
            // 
            // cbxStartWebServer
            // 
            this.cbxStartWebServer.AutoSize = true;
            this.cbxStartWebServer.Checked = true;
            this.cbxStartWebServer.CheckState = CheckState.Checked;
            this.cbxStartWebServer.Location = new Point(0, 25);
            this.cbxStartWebServer.Name = "cbxStartWebServer";
            this.cbxStartWebServer.Size = new Size(276, 17);
            this.cbxStartWebServer.TabIndex = 1;
            this.cbxStartWebServer.Tag = "WIZITEM_ASSISTANTITEM_STARTWEBSERVER";
            this.cbxStartWebServer.Text = "WIZITEM_ASSISTANTITEM_STARTWEBSERVER";
            this.cbxStartWebServer.UseVisualStyleBackColor = true;
            // 
            // cbxDefaultLogins
            // 
            this.cbxDefaultLogins.AutoSize = true;
            this.cbxDefaultLogins.Location = new Point(0, 48);
            this.cbxDefaultLogins.Name = "cbxDefaultLogins";
            this.cbxDefaultLogins.Size = new Size(260, 17);
            this.cbxDefaultLogins.TabIndex = 2;
            this.cbxDefaultLogins.Tag = "WIZITEM_ASSISTANTITEM_DEFAULTLOGINS";
            this.cbxDefaultLogins.Text = "WIZITEM_ASSISTANTITEM_DEFAULTLOGINS";
            this.cbxDefaultLogins.UseVisualStyleBackColor = true;
            // 
            // AssistantItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbxDefaultLogins);
            this.Controls.Add(this.cbxStartWebServer);
            this.Controls.Add(this.label1);
            this.Name = "AssistantItem";
            this.Size = new Size(277, 228);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
