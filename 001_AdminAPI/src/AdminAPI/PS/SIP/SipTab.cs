/*
 * Hosts two tabs, the port settings (SipMain) and the registered terminals (SipGwTerminals), and
 * registers both as child views in the constructor. Init takes PortId from the parent first and
 * then initialises each child, so both tabs work on the same port.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    /// <summary>
    /// Stack page of a SIP port: its settings, and the terminals registered through it.
    /// </summary>
    public class SipTab : DbBasicView
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private SipMain sipMain1;
        private SipGwTerminals sipGwTerminals1;

        public SipTab()
        {
            InitializeComponent();
            AddChildView(sipMain1);
            AddChildView(sipGwTerminals1);
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            InitView(sipMain1, null);
            InitView(sipGwTerminals1, null);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.sipMain1 = new SipMain();
            this.sipGwTerminals1 = new SipGwTerminals();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(this.sipMain1);
            this.tabPage1.Tag = "SIP_SETTINGS";
            this.tabPage1.Text = "Settings";
            this.tabPage2.Controls.Add(this.sipGwTerminals1);
            this.tabPage2.Tag = "SIP_TERMINALS";
            this.tabPage2.Text = "Terminals";
            this.sipMain1.AutoScroll = true;
            this.sipMain1.Dock = DockStyle.Fill;
            this.sipMain1.Name = "sipMain1";
            this.sipGwTerminals1.AutoScroll = true;
            this.sipGwTerminals1.Dock = DockStyle.Fill;
            this.sipGwTerminals1.Name = "sipGwTerminals1";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.tabControl1);
            this.Name = "SipTab";
            this.Size = new Size(730, 660);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
