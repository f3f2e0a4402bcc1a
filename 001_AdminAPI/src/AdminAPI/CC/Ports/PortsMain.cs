/*
 * Shows a port tree in the fixed-width left panel of a split view and a port property panel in the
 * right. The tree gets the property panel as its child view. On Init, the tree receives this
 * view's parameters before the base initialization runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AdminAPI.CC.Ports
{
    public class PortsMain : Wrapper.DbBasicView
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private PortsTree portsTree1;
        private PortsProp portsProp1;

        public PortsMain()
        {
            InitializeComponent();
            portsTree1.AddChildView(portsProp1);
        }


        public override void Init()
        {
            // Hands the parameters to the tree before base.Init so the tree already has them
            // during initialization.
            portsTree1.SetParameter(m_Parameter);
            portsTree1.SetJumpParameter(m_JumpParameter);
            base.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            splitContainer1 = new SplitContainer();
            portsTree1 = new PortsTree();
            portsProp1 = new PortsProp();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // splitContainer1
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(portsTree1);
            splitContainer1.Panel2.Controls.Add(portsProp1);
            splitContainer1.Size = new Size(606, 477);
            splitContainer1.SplitterDistance = 201;
            splitContainer1.TabIndex = 0;
            // portsTree1
            portsTree1.AutoScroll = true;
            portsTree1.Dock = DockStyle.Fill;
            portsTree1.Location = new Point(0, 0);
            portsTree1.Name = "portsTree1";
            portsTree1.ShowContextMenu = true;
            portsTree1.Size = new Size(201, 477);
            portsTree1.TabIndex = 0;
            // portsProp1
            portsProp1.AutoScroll = true;
            portsProp1.Dock = DockStyle.Fill;
            portsProp1.Location = new Point(0, 0);
            portsProp1.Name = "portsProp1";
            portsProp1.Size = new Size(401, 477);
            portsProp1.TabIndex = 0;
            // PortsMain
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(splitContainer1);
            Name = "PortsMain";
            Size = new Size(606, 477);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
