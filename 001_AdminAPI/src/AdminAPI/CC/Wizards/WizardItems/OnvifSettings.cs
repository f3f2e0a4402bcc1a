/*
 * Provides a wizard page that collects ONVIF scan settings and, when the wizard moves forward,
 * sends one scan request whose progress is shown on an OnvifProgress page. Each edit raises
 * DataFilled with a fresh IsFilled check. GetNext runs Process and then returns m_Progress.
 * Responses arrive in OnSetProgressResp, which waits for the next response while the scan is
 * proceeding and passes the final result to m_Progress.
 */
using System;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public partial class OnvifSettings : UserControl, IWizardItem
    {
        /// <summary>
        /// Set after the first Process call, so later calls, such as going back and then forward
        /// again, do not send a second request.
        /// </summary>
        private bool processed;
        private IWizardItem m_Previous;
        /// <summary>
        /// The caller must assign this before GetNext or Process runs, because Process writes to it
        /// and the response handler reports to it.
        /// </summary>
        public OnvifProgress m_Progress;
        private ResultItem m_Result;
        /// <summary>
        /// Kept so the response handler can call Subscribe on the same request while the scan is
        /// still running.
        /// </summary>
        private CtiRequestGeneric m_Request;

        public OnvifSettings(ResultItem result)
        {
            InitializeComponent();

            m_Result = result;
        }

        public event EventHandler<DataFilledEventArgs> DataFilled;

        #region IWizardItem Members

        void IWizardItem.Show()
        {
            Show();
        }

        void IWizardItem.Hide()
        {
            Hide();
        }

        public bool Filled
        {
            get { return IsFilled(); }
        }

        public WizardButtons Buttons
        {
            get { return WizardButtons.NextCancel; }
        }

        public string GetMainText()
        {
            return ("ONVIF_WIZARD_FIRST_PANEL");
        }

        public bool SetEnabledMainText()
        {
            return true;
        }

        /// <summary>
        /// The scan starts here, so moving forward is what sends the request.
        /// </summary>
        public IWizardItem GetNext()
        {
            Process();

            return m_Progress;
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
                return;

            if (m_Result != null)
                m_Result.InsertLeftRightText("ONVIF_RESULT_CONF", "COMMON_OK", true);

            // The group name and number plan start are passed to the progress page as text; they
            // are not part of the scan request.
            m_Progress.GroupName = tbxGroupName.Text;
            m_Progress.NumberPlanStart = tbxNumberPlanStart.Text;

            CtiMessage msg = new CtiMessage("CTI_ONVIF_SCAN_REQ");
            System.Xml.XmlElement item = msg.AppendIE("CTI_IE_ONVIF_SCAN_INFO");
            item.SetAttribute("MulticastAddr", tbxAddress.Text);
            item.SetAttribute("MulticastPort", tbxPort.Value.ToString());
            item.SetAttribute("Timeout", tbxTimeout.Value.ToString());
            item = msg.AppendIE("CTI_IE_REFERENCE");
            item.SetAttribute("Ref", System.Diagnostics.Process.GetCurrentProcess().Id.ToString());

            m_Request = new CtiRequestGeneric(msg, new CtiMsgHandler(OnSetProgressResp));
            m_Request.Send();

            processed = true;

            // Disabling the page keeps the settings that were sent from being edited afterwards.
            this.Enabled = false;
        }

        private void OnSetProgressResp(CtiMessage resp)
        {
            System.Xml.XmlElement progress = (System.Xml.XmlElement)resp.FindIE("CTI_IE_ONVIF_SCAN_PROGRESS");
            System.Xml.XmlElement result = (System.Xml.XmlElement)resp.FindIE("CTI_IE_RESULT");

            int value;
            // A progress value that does not parse, or that is zero or less, is skipped, so the
            // progress page keeps its last value.
            if (int.TryParse(progress.Attributes["Progress"].Value, out value) && value > 0)
                m_Progress.SetProgress(value);

            // PROCEEDING means the scan is still running: Subscribe waits for the next response,
            // which comes back through this same handler. Any other result is final.
            if (result.Attributes["Result"].Value.CompareTo("PROCEEDING") == 0) {
                m_Request.Subscribe();
                return;
            }

            m_Progress.SetResult(result.Attributes["Result"].Value);
        }

        #endregion

        /// <summary>
        /// Returns true if settings is filled correctly
        /// </summary>
        /// <returns></returns>
        private bool IsFilled()
        {
            // Each numeric box must validate and both text fields must be non-empty; the address
            // text is not checked for format.
            return
                tbxPort.Validate() &&
                tbxNumberPlanStart.Validate() &&
                tbxTimeout.Validate() &&
                !string.IsNullOrEmpty(tbxGroupName.Text) &&
                !string.IsNullOrEmpty(tbxAddress.Text);
        }

        private void cbxAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            grpAdvance.Visible = cbxAdvanced.Checked;
        }

        /// <summary>
        /// All editable fields share this handler, so the wizard hears the current IsFilled state
        /// after every change.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if (DataFilled != null)
                DataFilled(this, new DataFilledEventArgs(IsFilled()));
        }
	}
}
