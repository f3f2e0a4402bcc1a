/*
 * Takes PortId from its parent, shows that port's state in the top panel, and hosts AslBasic and
 * AslExpert on two tabs. Both are added as child views in the constructor and initialized in Init
 * after PortId is provided.
 */
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using Wrapper;

namespace AdminAPI.PS.ASL
{
    /// <summary>
    /// Stack page of an analog subscriber line: the port's state, its basic and expert settings.
    /// </summary>
    public class AslMain : DbBasicView
    {
        private Panel panel1;
        private Label lbStateValue;
        private Label lbStateCaption;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private AslBasic aslBasic1;
        private AslExpert aslExpert1;

        public AslMain()
        {
            InitializeComponent();
            AddChildView(aslBasic1);
            AddChildView(aslExpert1);
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            // The state labels follow the port named by the PortId taken from the parent on the
            // line above.
            ParPortsStateAssign.AddStateAssignConnected(this, lbStateValue, lbStateCaption, "PortId");
            InitView(aslBasic1, null);
            InitView(aslExpert1, null);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lbStateValue = new Label();
            this.lbStateCaption = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.aslBasic1 = new AslBasic();
            this.aslExpert1 = new AslExpert();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.lbStateCaption.AutoSize = true;
            this.lbStateCaption.Location = new Point(8, 7);
            this.lbStateCaption.Tag = "STACK_STATE";
            this.lbStateCaption.Text = "State";
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.Font = new Font(this.Font, FontStyle.Bold);
            this.lbStateValue.Location = new Point(110, 7);
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbStateValue);
            this.panel1.Controls.Add(this.lbStateCaption);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Size = new Size(604, 28);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(this.aslBasic1);
            this.tabPage1.Tag = "COMMON_BASIC";
            this.tabPage1.Text = "Basic";
            this.tabPage2.Controls.Add(this.aslExpert1);
            this.tabPage2.Tag = "COMMON_EXPERT";
            this.tabPage2.Text = "Expert";
            this.aslBasic1.AutoScroll = true;
            this.aslBasic1.Dock = DockStyle.Fill;
            this.aslExpert1.AutoScroll = true;
            this.aslExpert1.Dock = DockStyle.Fill;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "AslMain";
            this.Size = new Size(604, 474);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
