/*
 * Provides a split view with a terminal list on the left and station properties on the right. The
 * constructor chains them as children, so the properties view hangs under the list. The view takes
 * PortId from its parent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Ports
{
    public class PortsStations : DbBasicView
    {
        private IContainer components;
        private SplitContainer splitContainer1;
        private PortsTerminalList portsTerminalList1;
        private PortsStationsProp portsStationsProp1;

        public PortsStations() : base()
        {
            InitializeComponent();
            // Order matters: the list becomes a child of this view and the properties view a child
            // of the list.
            AddChildView(portsTerminalList1);
            portsTerminalList1.AddChildView(portsStationsProp1);
        }

        public override void Init()
        {
            // PortId must be declared before base.Init runs.
            AddProvidedParFromParent("PortId");
            base.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is fixed at 201 pixels, so a resize only changes the width of the properties
        /// pane.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.portsTerminalList1 = new PortsTerminalList();
            this.portsStationsProp1 = new PortsStationsProp();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.portsTerminalList1);
            this.splitContainer1.Panel2.Controls.Add(this.portsStationsProp1);
            this.splitContainer1.Size = new Size(604, 474);
            this.splitContainer1.SplitterDistance = 201;
            this.splitContainer1.TabIndex = 0;
            // 
            // portsTerminalList1
            // 
            this.portsTerminalList1.AutoScroll = true;
            this.portsTerminalList1.Dock = DockStyle.Fill;
            this.portsTerminalList1.Location = new Point(0, 0);
            this.portsTerminalList1.Name = "portsTerminalList1";
            this.portsTerminalList1.Size = new Size(201, 474);
            this.portsTerminalList1.TabIndex = 0;
            // 
            // portsStationsProp1
            // 
            this.portsStationsProp1.AutoScroll = true;
            this.portsStationsProp1.Dock = DockStyle.Fill;
            this.portsStationsProp1.Location = new Point(0, 0);
            this.portsStationsProp1.Name = "portsStationsProp1";
            this.portsStationsProp1.Size = new Size(399, 474);
            this.portsStationsProp1.TabIndex = 0;
            // 
            // PortsStations
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.splitContainer1);
            this.Name = "PortsStations";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
