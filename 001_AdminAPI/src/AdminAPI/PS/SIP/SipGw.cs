/*
 * Binds the SIP gateway editor controls to columns of the SIP_GATEWAYS row chosen through one
 * needed parameter, and keeps dependent controls in step with user input. Init must run after
 * InitializeComponent, because it binds the designer's controls and stores the registrar user,
 * expiry and DNS SRV bindings for the event handlers to enable or disable. The AssignRegisterAlias
 * binding reacts to saved rows by creating or removing a default SIP alias entry, depending on the
 * register flag.
 */
using System;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    public partial class SipGw : DbBasicView
    {
        DbAssignControl    m_RegUser;
        DbAssignNumericUpDown m_RegExpiry;
        DbAssignCheckBox   m_DnsSrv;

        public SipGw()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Every binding below uses this parameter index, so they all read and write the same
            // row.
            int g = AddNeededPar("SIP_GATEWAYS", "Par(PortId)", /*autoaddnew*/"");

            m_DnsSrv = Assign(this.cbDnsSrv, null, g, "Flags_DNS_SRV");
            Assign(this.textPeerGwHost, this.labelPeerGwHost, g, "PeerGw");
            Assign(this.comboTransport, this.lbTransport, g, "Transport", "SIP_TRANSPORT_");
            Assign(this.textAuthLogin, this.labelAuthLogin, g, "AuthLoginName");
            Assign(this.textAuthPassw, this.labelAuthPassw, g, "AuthPassword");
            Assign(this.cbRegister, null, g, "Flags_REGISTER");
            Assign(this.cbOutbound, null, g, "Flags_OUTBOUND");

            // These two are kept in fields so cbRegister_CheckedChanged can switch their Enabled
            // state.
            m_RegUser   = new DbAssignControl(this, this.textRegUser, null, g, "RegistrarUser");
            m_RegExpiry = new DbAssignNumericUpDown(this, this.numRegExpiry, this.labelRegExpiry, g, "RegistrarExpiry", 1);
            AddAssign(m_RegUser);
            AddAssign(m_RegExpiry);
            AddAssign(new AssignRegisterAlias(this, g));

            // Sets the initial state once; later changes come from the handler hooked on the next
            // line.
            m_RegUser.Enabled = m_RegExpiry.Enabled = this.cbRegister.Checked;
            this.cbRegister.CheckedChanged += new EventHandler(cbRegister_CheckedChanged);

            // textPeerGwHost_TextChanged may not be called at startup if shared dialogs are activated
            textPeerGwHost_TextChanged(null, null);
        }

        private void cbRegister_CheckedChanged(object sender, EventArgs e)
        {
            m_RegUser.Enabled = m_RegExpiry.Enabled = this.cbRegister.Checked;
        }

        private void textPeerGwHost_TextChanged(object sender, EventArgs e)
        {
            lbPeerGwHostCant.Visible = this.textPeerGwHost.Text.Length == 0;
        }

        private void comboTransport_SelectedIndexChanged(object sender, EventArgs e)
        {
            DbAssignEnumItem item = this.comboTransport.SelectedItem as DbAssignEnumItem;
            // DNS SRV is disabled only when the chosen transport value reads "NAPTR"; no selection
            // or a non-enum item leaves it enabled.
            m_DnsSrv.Enabled = item == null || item.m_Value.ToString() != "NAPTR";
        }

        protected class AssignRegisterAlias : DbAssignCommon
        {
            private int m_Par;

            public AssignRegisterAlias(DbBasicView view, int par) : base(view)
            {
                m_Par = AddPar(par, true, new DbAssignColumn("PeerGw", typeof(string)), new DbAssignColumn("Flags_REGISTER", typeof(bool)));
            }

            public override void SetData(SetDataEvent e)
            {
                // Only changed or inserted rows are handled; other event types and a null event do
                // nothing.
                if (e == null)
                    return;
                if (e.m_Type == SetDataEventType.Changed || e.m_Type == SetDataEventType.Inserted)
                {
                    // With registration on, the default alias for the row's VirtAddr is removed;
                    // with it off, one is created pointing at PeerGw.
                    if ((bool)e.m_Row["Flags_REGISTER"])
                        RemoveSipAliasEntry((decimal)e.m_Row["VirtAddr"]);
                    else
                        CreateSipAliasEntry((decimal)e.m_Row["VirtAddr"], (string)e.m_Row["PeerGw"]);
                }
            }
            private void CreateSipAliasEntry(decimal portid, string host)
            {
                DbXmlExecutor.Execute("CreateSipAliasDefaultEntry", null, new object[2] { portid, host });
            }
            private void RemoveSipAliasEntry(decimal portid)
            {
                DbXmlExecutor.Execute("RemoveSipAliasDefaultEntry", null, new object[1] { portid });
            }
        }
    }
}
