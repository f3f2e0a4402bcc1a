/*
 * A diagnostics view for one DSS1 port. Init takes PortId from the parent view and requests the
 * DSS1T_CFG record filtered by that port. It shows the view only while Wrapper reports a
 * connection and disables all editing. The designer code builds one docked group box that holds
 * two label and text box pairs.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.DSS1
{
    public class DSS1Diagnostics : DbBasicView
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbDss1Diagn;
        private TextBox tbL2State;
        private Label lbL2State;
        private TextBox tbL2Tei;
        private Label lbL2Tei;

        public DSS1Diagnostics()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            string ParPortId = "PortId";
            // Visible is set once here, so it reflects the connection state only at the moment
            // Init runs.
            Visible = Wrapper.WrapperMain.IsConnected;
            int ParamNo = AddNeededPar("DSS1T_CFG", "Par(" + ParPortId + ")", "");
            // no changes enabled
            Enabled = false;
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
            this.gbDss1Diagn = new GroupBox();
            this.tbL2State = new TextBox();
            this.lbL2State = new Label();
            this.lbL2Tei = new Label();
            this.tbL2Tei = new TextBox();
            this.gbDss1Diagn.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDss1Diagn
            // 
            this.gbDss1Diagn.Controls.Add(this.tbL2Tei);
            this.gbDss1Diagn.Controls.Add(this.lbL2Tei);
            this.gbDss1Diagn.Controls.Add(this.tbL2State);
            this.gbDss1Diagn.Controls.Add(this.lbL2State);
            this.gbDss1Diagn.Dock = DockStyle.Fill;
            this.gbDss1Diagn.Location = new System.Drawing.Point(0, 0);
            this.gbDss1Diagn.Name = "gbDss1Diagn";
            this.gbDss1Diagn.Size = new System.Drawing.Size(320, 150);
            this.gbDss1Diagn.TabIndex = 0;
            this.gbDss1Diagn.TabStop = false;
            this.gbDss1Diagn.Tag = "DSS1_DIAGN_BOX";
            this.gbDss1Diagn.Text = "Dss1 Diagnostics";
            // 
            // tbL2State
            // 
            this.tbL2State.Location = new System.Drawing.Point(201, 16);
            this.tbL2State.Name = "tbL2State";
            this.tbL2State.Size = new System.Drawing.Size(101, 20);
            this.tbL2State.TabIndex = 1;
            // 
            // lbL2State
            // 
            this.lbL2State.AutoSize = true;
            this.lbL2State.Location = new System.Drawing.Point(6, 19);
            this.lbL2State.Name = "lbL2State";
            this.lbL2State.Size = new System.Drawing.Size(47, 13);
            this.lbL2State.TabIndex = 0;
            this.lbL2State.Tag = "DSS1_DIAGN_L2_STATE";
            this.lbL2State.Text = "L2 State";
            // 
            // lbL2Tei
            // 
            this.lbL2Tei.AutoSize = true;
            this.lbL2Tei.Location = new System.Drawing.Point(6, 44);
            this.lbL2Tei.Name = "lbL2Tei";
            this.lbL2Tei.Size = new System.Drawing.Size(37, 13);
            this.lbL2Tei.TabIndex = 2;
            this.lbL2Tei.Tag = "DSS1_DIAGN_L2_TEI";
            this.lbL2Tei.Text = "L2 Tei";
            // 
            // tbL2Tei
            // 
            this.tbL2Tei.Location = new System.Drawing.Point(201, 41);
            this.tbL2Tei.Name = "tbL2Tei";
            this.tbL2Tei.Size = new System.Drawing.Size(101, 20);
            this.tbL2Tei.TabIndex = 3;
            // 
            // DSS1Diagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gbDss1Diagn);
            this.Name = "DSS1Diagnostics";
            this.Size = new System.Drawing.Size(320, 150);
            this.gbDss1Diagn.ResumeLayout(false);
            this.gbDss1Diagn.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
