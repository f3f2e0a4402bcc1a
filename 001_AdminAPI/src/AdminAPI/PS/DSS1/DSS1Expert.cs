/*
 * Expert settings page for a DSS1 port, shown on the Expert tab of DSS1Main. Init takes PortId
 * from the parent and requests the DSS1T_CFG record for that port. It then binds the
 * in-band-as-alerting checkbox and its label to that record's flag field.
 */
using System.Windows.Forms;

namespace AdminAPI.PS.DSS1
{
    public class DSS1Expert : Wrapper.DbBasicView
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Panel panel1;
        private CheckBox cbL3InbandAsAlerting;
        private Label lbL3InBandAsAlerting;

        public DSS1Expert()
        {
            InitializeComponent();
        }

        public override void Init()
        {

            AddProvidedParFromParent ("PortId");
			string ParPortId = "PortId";
			// The filter refers to Par(PortId), so PortId is added from the parent first. The
			// returned number is what Assign uses to find this record.
			int ParamNo = AddNeededPar("DSS1T_CFG", "Par(" + ParPortId + ")", "");
			Assign(cbL3InbandAsAlerting, lbL3InBandAsAlerting, ParamNo, "Dss1Cfg_Flags_IN_BAND_AS_ALERTING");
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
            this.groupBox2 = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.cbL3InbandAsAlerting = new CheckBox();
            this.lbL3InBandAsAlerting = new Label();
            this.panel1 = new Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(326, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 200);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "DSS1_EXPERT_IN_BOX";
            this.groupBox2.Text = "In params";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbL3InbandAsAlerting);
            this.groupBox1.Controls.Add(this.lbL3InBandAsAlerting);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "DSS1_EXPERT_OUT_BOX";
            this.groupBox1.Text = "Out params";
            // 
            // cbL3InbandAsAlerting
            // 
            this.cbL3InbandAsAlerting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbL3InbandAsAlerting.AutoSize = true;
            this.cbL3InbandAsAlerting.Location = new System.Drawing.Point(292, 20);
            this.cbL3InbandAsAlerting.Name = "cbL3InbandAsAlerting";
            this.cbL3InbandAsAlerting.Size = new System.Drawing.Size(15, 14);
            this.cbL3InbandAsAlerting.TabIndex = 10;
            this.cbL3InbandAsAlerting.UseVisualStyleBackColor = true;
            // 
            // lbL3InBandAsAlerting
            // 
            this.lbL3InBandAsAlerting.AutoSize = true;
            this.lbL3InBandAsAlerting.Location = new System.Drawing.Point(6, 20);
            this.lbL3InBandAsAlerting.Name = "lbL3InBandAsAlerting";
            this.lbL3InBandAsAlerting.Size = new System.Drawing.Size(97, 13);
            this.lbL3InBandAsAlerting.TabIndex = 9;
            this.lbL3InBandAsAlerting.Tag = "DSS1_EXPERT_L3_IN_BAND_AS_ALERTING";
            this.lbL3InBandAsAlerting.Text = "In Band As Alerting";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(723, 501);
            this.panel1.TabIndex = 1;
            // 
            // DSS1Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "DSS1Expert";
            this.Size = new System.Drawing.Size(723, 501);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
