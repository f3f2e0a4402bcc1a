/*
 * Takes PortId from its parent and shows the port's state in bold beside its caption. It also
 * shows the SimNum and ModuleImei of the port's GSMT_INFO row in read-only boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using Wrapper;

namespace AdminAPI.PS.GSM
{
    /// <summary>
    /// Stack page of a GSM port: its state, and the SIM and module the exchange found in it
    /// (GSMT_INFO).
    /// </summary>
    public class GsmMain : DbBasicView
    {
        private Label lbStateCaption;
        private Label lbStateValue;
        private Label labelSim;
        private TextBox textSim;
        private Label labelImei;
        private TextBox textImei;

        public GsmMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            ParPortsStateAssign.AddStateAssignConnected(this, lbStateValue, lbStateCaption, "PortId");
            // The row is read by the same PortId that drives the state labels.
            int info = AddNeededPar("GSMT_INFO", "Par(PortId)", "");
            Assign(textSim, labelSim, info, "SimNum");
            Assign(textImei, labelImei, info, "ModuleImei");
        }

        private void InitializeComponent()
        {
            this.lbStateCaption = new Label();
            this.lbStateValue = new Label();
            this.labelSim = new Label();
            this.textSim = new TextBox();
            this.labelImei = new Label();
            this.textImei = new TextBox();
            this.SuspendLayout();
            this.lbStateCaption.AutoSize = true;
            this.lbStateCaption.Location = new Point(8, 10);
            this.lbStateCaption.Tag = "STACK_STATE";
            this.lbStateCaption.Text = "State";
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.Font = new Font(this.Font, FontStyle.Bold);
            this.lbStateValue.Location = new Point(130, 10);
            this.labelSim.AutoSize = true;
            this.labelSim.Location = new Point(8, 38);
            this.labelSim.Tag = "GSM_SIM_NUMBER";
            this.labelSim.Text = "SIM";
            this.textSim.Location = new Point(130, 35);
            this.textSim.ReadOnly = true;
            this.textSim.Size = new Size(200, 20);
            this.labelImei.AutoSize = true;
            this.labelImei.Location = new Point(8, 64);
            this.labelImei.Tag = "GSM_MODULE_IMEI";
            this.labelImei.Text = "IMEI";
            this.textImei.Location = new Point(130, 61);
            this.textImei.ReadOnly = true;
            this.textImei.Size = new Size(200, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.lbStateCaption);
            this.Controls.Add(this.lbStateValue);
            this.Controls.Add(this.labelSim);
            this.Controls.Add(this.textSim);
            this.Controls.Add(this.labelImei);
            this.Controls.Add(this.textImei);
            this.Name = "GsmMain";
            this.Size = new Size(604, 474);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
