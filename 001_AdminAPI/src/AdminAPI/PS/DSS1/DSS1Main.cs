/*
 * Top-level DSS1 port page. A header strip shows the stack name and a bold state label, and below
 * it a bottom-aligned tab control holds the Basic and Expert child views. The constructor builds
 * the controls and registers both children. Init then takes PortId from the parent, ties the state
 * labels to that port, and initialises each child.
 */
using AdminAPI.CC.Common;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.DSS1
{
    public class DSS1Main : DbBasicView
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label lbStateValue;
        private Label lbStateCaption;
        private Label label2;
        private TextBox textBox1;
        private TabControl tabControl1;
        private TabPage Basic;
        private TabPage Expert;
        private DSS1Basic dsS1Basic1;
        private DSS1Expert dsS1Expert1;

        public DSS1Main()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Add Views
            AddChildView(dsS1Basic1);
            AddChildView(dsS1Expert1);
        }

        public override void Init()
        {
            AddProvidedParFromParent ("PortId");
			ParPortsStateAssign.AddStateAssignConnected (this, lbStateValue, lbStateCaption, "PortId");
            // The children run after PortId is provided here, because each child asks its parent
            // for PortId.
            InitView(dsS1Basic1, null);
            InitView(dsS1Expert1, null);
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
            this.panel1 = new Panel();
            this.lbStateValue = new Label();
            this.lbStateCaption = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.tabControl1 = new TabControl();
            this.Basic = new TabPage();
            this.Expert = new TabPage();
            this.dsS1Basic1 = new DSS1Basic();
            this.dsS1Expert1 = new DSS1Expert();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Basic.SuspendLayout();
            this.Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbStateValue);
            this.panel1.Controls.Add(this.lbStateCaption);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 31);
            this.panel1.TabIndex = 4;
            // 
            // lbStateValue
            // 
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStateValue.Location = new System.Drawing.Point(293, 7);
            this.lbStateValue.Name = "lbStateValue";
            this.lbStateValue.Size = new System.Drawing.Size(41, 13);
            this.lbStateValue.TabIndex = 8;
            this.lbStateValue.Text = "label4";
            // 
            // lbStateCaption
            // 
            this.lbStateCaption.AutoSize = true;
            this.lbStateCaption.Location = new System.Drawing.Point(186, 7);
            this.lbStateCaption.Name = "lbStateCaption";
            this.lbStateCaption.Size = new System.Drawing.Size(32, 13);
            this.lbStateCaption.TabIndex = 7;
            this.lbStateCaption.Tag = "STACK_STATE";
            this.lbStateCaption.Text = "State";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Tag = "PORTS_4";
            this.label2.Text = "Stack";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(47, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Tag = "COMMON_PS_DSS1";
            this.textBox1.Text = "DSS1";
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.Basic);
            this.tabControl1.Controls.Add(this.Expert);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(604, 443);
            this.tabControl1.TabIndex = 5;
            // 
            // Basic
            // 
            this.Basic.Controls.Add(this.dsS1Basic1);
            this.Basic.Location = new System.Drawing.Point(4, 4);
            this.Basic.Name = "Basic";
            this.Basic.Padding = new Padding(3);
            this.Basic.Size = new System.Drawing.Size(596, 417);
            this.Basic.TabIndex = 0;
            this.Basic.Tag = "DSS1_BASIC";
            this.Basic.Text = "Basic";
            this.Basic.UseVisualStyleBackColor = true;
            // 
            // Expert
            // 
            this.Expert.Controls.Add(this.dsS1Expert1);
            this.Expert.Location = new System.Drawing.Point(4, 4);
            this.Expert.Name = "Expert";
            this.Expert.Padding = new Padding(3);
            this.Expert.Size = new System.Drawing.Size(596, 417);
            this.Expert.TabIndex = 1;
            this.Expert.Tag = "DSS1_EXPERT";
            this.Expert.Text = "Expert";
            this.Expert.UseVisualStyleBackColor = true;
            // 
            // dsS1Basic1
            // 
            this.dsS1Basic1.AutoScroll = true;
            this.dsS1Basic1.Dock = DockStyle.Fill;
            this.dsS1Basic1.Location = new System.Drawing.Point(3, 3);
            this.dsS1Basic1.Name = "dsS1Basic1";
            this.dsS1Basic1.Size = new System.Drawing.Size(590, 411);
            this.dsS1Basic1.TabIndex = 0;
            // 
            // dsS1Expert1
            // 
            this.dsS1Expert1.AutoScroll = true;
            this.dsS1Expert1.Dock = DockStyle.Fill;
            this.dsS1Expert1.Location = new System.Drawing.Point(3, 3);
            this.dsS1Expert1.Name = "dsS1Expert1";
            this.dsS1Expert1.Size = new System.Drawing.Size(590, 411);
            this.dsS1Expert1.TabIndex = 0;
            // 
            // DSS1Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "DSS1Main";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Basic.ResumeLayout(false);
            this.Expert.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
