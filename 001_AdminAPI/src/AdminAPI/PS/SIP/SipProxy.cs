/*
 * Binds the expiry spinner and its label to the RegExpiry column of the SIP_PROXIES row chosen
 * through Par(PortId).
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    public partial class SipProxy : DbBasicView
    {
        public SipProxy()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            Assign(this.numExpiry, this.labelExpiry, AddNeededPar("SIP_PROXIES", "Par(PortId)", ""), "RegExpiry", 1);
        }
    }
}
