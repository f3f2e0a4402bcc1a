/*
 * Provides a port view that registers one sub-view type per stack name and lets the port's StackId
 * field choose among them. PortId is taken from the parent view.
 */
using System.ComponentModel;
using System.Drawing;
using Wrapper;

namespace AdminAPI.CC.Ports
{
    public class PortsStack : DbVariableView
    {
        private IContainer components;

        public PortsStack()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Par handle on CCT_PORTS keyed by PortId, later used to drive the view choice.
            int par = AddNeededPar("CCT_PORTS", "Par(PortId)", "");

            // Each string key maps to the view class registered for that stack name.
            AddView("ASL", typeof(AdminAPI.PS.ASL.AslMain));
            AddView("AVL", typeof(AdminAPI.PS.AVL.AvlMain));
            AddView("CORNET", typeof(AdminAPI.PS.Cornet.CornetMain));
            AddView("DSS1", typeof(AdminAPI.PS.DSS1.DSS1Main));
            AddView("GSM", typeof(AdminAPI.PS.GSM.GsmMain));
            AddView("SIP", typeof(AdminAPI.PS.SIP.SipTab));
            AddView("SMTP", typeof(AdminAPI.PS.SMTP.SmtpMain));
            AddView("SMTPD", typeof(AdminAPI.PS.SMTPD.Smtpd));

            // Passes null, so no view is named as the default.
            SetDefaultView(null);
            AddProvidedParFromParent("PortId");

            // Makes the StackId field of the port par the selector among the keys registered
            // above.
            SetVariablePar(par, "StackId");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PortsStack
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "PortsStack";
            this.ResumeLayout(false);
        }
    }
}
