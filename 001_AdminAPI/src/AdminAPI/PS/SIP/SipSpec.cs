using System.Drawing;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    /// <summary>
    /// The part of a SIP port's settings that depends on its user agent's Type: the gateway
    /// settings for a GATEWAY, the proxy settings for a PROXY.
    /// </summary>
    public class SipSpec : DbVariableView
    {
        public SipSpec()
        {
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "SipSpec";
        }

        public override void Init()
        {
            int par = AddNeededPar("SIP_USER_AGENTS", "Par(PortId)", "");
            AddView("GATEWAY", typeof(SipGw));
            AddView("PROXY", typeof(SipProxy));
            SetDefaultView(null);
            AddProvidedParFromParent("PortId");
            SetVariablePar(par, "Type");
        }
    }
}
