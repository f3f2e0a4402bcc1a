/*
 * Hosts the Cornet port page, which always has a DL configuration view, plus diagnostics and
 * master and slave terminal views only when WrapperMain reports a connection. Init takes PortId
 * from the parent, then initializes the registered child views.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.Cornet
{
    public partial class CornetMain : DbBasicView
    {
        public CornetMain()
        {
            InitializeComponent();
            AddChildView(DlConfig);

            // Offline, only the configuration view is registered as a child.
            if (WrapperMain.IsConnected)
            {
                AddChildView(DlDiagnostics);
                AddChildView(CornetTerminalMaster);
                AddChildView(CornetTerminalSlave);
            }
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");

            CC.Common.ParPortsStateAssign.AddStateAssignConnected(this, lbStateValue, lbStateCaption, "PortId");

            DbBasicView.InitView(DlConfig, null);
            if (WrapperMain.IsConnected)
            {
                DbBasicView.InitView(DlDiagnostics, null);
                DbBasicView.InitView(CornetTerminalMaster, null);
                DbBasicView.InitView(CornetTerminalSlave, null);
            }
            else
            {
                // Offline these three were never registered, so they are hidden rather than
                // initialized.
                DlDiagnostics.Visible = false;
                CornetTerminalMaster.Visible = false;
                CornetTerminalSlave.Visible = false;
            }
        }
    }
}
