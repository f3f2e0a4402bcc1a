/*
 * A wizard page that lets the user either keep a default SIP realm or type one, and that applies
 * the choice when processed. Processing is a chain of callbacks: Process starts the "GetSipProxy"
 * task, SipProxyDone queues reads on the accessor with ReadDone as the callback, and ReadDone
 * writes the realm, may add an RTP interface row, and then starts "InsertDefaultSIPCodec". While
 * the user edits, the DataFilled event reports whether the page is complete. m_ProxyId carries the
 * proxy id from the first callback into the later steps.
 */
using System;
using System.Windows.Forms;

using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public partial class DomainSettings : UserControl, IWizardItem
    {
        /// <summary>
        /// Backing delegate for DataFilled; handlers receive whether the page is complete.
        /// </summary>
        private EventHandler<DataFilledEventArgs> DataFilledEvent;
        private DbAccessor m_Accessor;

        /// <summary>
        /// Returned by GetNext as the following page; it stays null unless assigned from outside
        /// the class.
        /// </summary>
        public IWizardItem m_SMTPItem = null;
        private IWizardItem m_Previous = null;
        /// <summary>
        /// When null, ReadDone writes no progress lines.
        /// </summary>
        public ResultItem m_ResultItem = null;

        private bool m_AutoProcess = false;
        /// <summary>
        /// Set by Process so a second call returns early and sends no duplicate database requests.
        /// </summary>
        private bool processed = false;

        /// <summary>
        /// Set in SipProxyDone and used as the row key for the reads, the RTP insert and the codec
        /// task.
        /// </summary>
        private object m_ProxyId = null;

        public event EventHandler<DataFilledEventArgs> DataFilled
        {
            add { DataFilledEvent += value; }
            remove { DataFilledEvent -= value; }

        }

        public bool Filled
        {
            get { return IsFilled(); }
        }

        public bool AutoProcess
        {
            get { return m_AutoProcess; }
            set { m_AutoProcess = value; }
        }

        #region Constructor

        public DomainSettings(DbAccessor accessor)
        {
            m_Accessor = accessor;
            InitializeComponent();
            this.Hide();
        }

        #endregion

        #region IWizardItem Members

        /// <summary>
        /// With AutoProcess set, moving forward starts processing before the next page is returned.
        /// </summary>
        public IWizardItem GetNext()
        {
            if (m_AutoProcess)
            {
                Process();
            }
            return m_SMTPItem;
        }

        public IWizardItem GetPrevious()
        {
            return m_Previous;
        }

        public void SetPrevious(IWizardItem item)
        {
            m_Previous = item;
        }

        /// <summary>
        /// Disabling the page stops the radio buttons and text from changing, since ReadDone reads
        /// them only later, after the asynchronous reads.
        /// </summary>
        public void Process()
        {
            if (processed)
                return;

            DbXmlExecutor.Execute("GetSipProxy",
                new DbXmlTaskDone(SipProxyDone));

            processed = true;
            this.Enabled = false;
        }

        private void SipProxyDone(DbXmlTask task)
        {
            // A null task ends the chain, so no realm or RTP row is written.
            if (task == null)
                return;

            m_ProxyId = task.GetVar("proxyId", false);

            m_Accessor.Begin(new WrapperVoidDel(ReadDone));

            m_Accessor.ReadRows("SIP_USER_AGENTS", m_ProxyId.ToString());
            m_Accessor.ReadColumns("NET_INTERFACES", "Role,Address");

            m_Accessor.End();
        }

        private void ReadDone()
        {

            if (m_ResultItem != null)
            {
                m_ResultItem.InsertLeftRightText("WIZITEM_DOMAINSETTINGS_PROXY",
                    "COMMON_OK", true);

            }

            System.Data.DataTable sip = m_Accessor.GetTable("SIP_USER_AGENTS");
            // Takes the first user-agent row whose VirtAddr equals the proxy id; at least one such
            // row is expected.
            System.Data.DataRow localRow = sip.Select("VirtAddr=" + m_ProxyId.ToString())[0];
            System.Data.DataTable net_interfaces = m_Accessor.GetTable("NET_INTERFACES");

            if (rdAdvanced.Checked)
            {
                localRow["Realm"] = textBox1.Text;
            }
            else
            {


                // Realm used when there is no LAN interface or its address is not of type 4.
                object realm = "192.168.100.100";

                if (net_interfaces != null)
                {
                    System.Data.DataRow[] array = net_interfaces.Select("Role='LAN'");

                    if (array.Length > 0)
                    {
                        byte[] values = array[0]["Address"] as byte[];

                        // The first four bytes of Address are read as a type code; a null value
                        // gives 0.
                        uint d_Type = (uint)(values == null ? 0 : BitConverter.ToUInt32(values, 0));

                        if (d_Type == 4)
                            realm = String.Format("{0}.{1}.{2}.{3}", values[7], values[6], values[5], values[4]);
                    }

                }

                localRow["Realm"] = realm;

            }

            if (net_interfaces != null)
            {
                System.Data.DataRow[] arrayVoip = net_interfaces.Select("Role='VOIP'");

                if (arrayVoip.Length > 0)
                {
                    // No completion callback is needed for this single insert.
                    m_Accessor.Begin(null);

                    // Adds an RTP row for the proxy on the first VOIP interface, with UDP ports
                    // 31000 to 32000.
                    m_Accessor.Insert("NET_RTP_INTERFACE", m_ProxyId.ToString(),
                        new DbColFill("ItfAddr", arrayVoip[0]["VirtAddr"]),
                        new DbColFill("UdpFrom", 31000),
                        new DbColFill("UdpTo", 32000));

                    m_Accessor.End();
                }

            }

            if (m_ResultItem != null)
            {
                m_ResultItem.InsertLeftRightText("WIZITEM_DOMAINSETTINGS_DONE",
                    "COMMON_OK", true);
            }

            DbXmlExecutor.Execute("InsertDefaultSIPCodec",
                new DbXmlTaskDone(DefaultCodecDone),
                m_ProxyId);

        }

        /// <summary>
        /// Completion of the codec task ends the chain; nothing further is done.
        /// </summary>
        private void DefaultCodecDone(DbXmlTask task)
        {
        }


        public WizardButtons Buttons
        {
            get { return WizardButtons.PrevNextCancel; }
        }

        void IWizardItem.Show()
        {
            this.Show();
        }

        void IWizardItem.Hide()
        {
            this.Hide();
        }

        #endregion
        #region Control Handlers

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (DataFilledEvent != null)
                DataFilledEvent(this, new DataFilledEventArgs(textBox1.Text.Length > 0));

        }

        private void rdAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            // The label and text box are shown only in advanced mode.
            label2.Visible = textBox1.Visible = rdAdvanced.Checked;

            EventHandler<DataFilledEventArgs> del = DataFilledEvent;

            if (del != null)
                del(this, new DataFilledEventArgs(IsFilled()));
        }

        #endregion
        #region Private Members

        /// <summary>
        /// Default mode always counts as complete; advanced mode needs a non-empty realm.
        /// </summary>
        private bool IsFilled()
        {
            if (rdDefault.Checked)
                return true;

            if (rdAdvanced.Checked && textBox1.Text.Length > 0)
                return true;

            return false;
        }

        #endregion
    }
}
