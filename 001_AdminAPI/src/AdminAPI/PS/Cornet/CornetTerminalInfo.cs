/*
 * Shows, read-only, the type and version of one of the two terminals on a CORNET port. Master
 * picks the columns, either MasterType and MasterVersion or SlaveType and SlaveVersion, and
 * retitles the group box. Par names the parent parameter that keys the CORNETT_INFO row. Init
 * reads both properties, so they must be set before it runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.Cornet
{
    /// <summary>
    /// Shows the terminal connected to a CORNET port, the master or the slave one (Master), read
    /// from the port's CORNETT_INFO row; Par names the parameter that holds the port.
    /// </summary>
    public class CornetTerminalInfo : DbBasicView
    {
        private GroupBox groupBox1;
        private Label labelType;
        private TextBox textType;
        private Label labelVersion;
        private TextBox textVersion;
        private bool m_Master = true;
        private string m_Par = "PortId";

        [DefaultValue(true)]
        public bool Master
        {
            get { return m_Master; }
            set
            {
                m_Master = value;
                // The box is retitled at once, but the bound columns change only at the next Init.
                groupBox1.Tag = value ? "CORNET_TERMINAL_MASTER" : "CORNET_TERMINAL_SLAVE";
                groupBox1.Text = value ? "Master terminal" : "Slave terminal";
            }
        }

        [DefaultValue("PortId")]
        public string Par
        {
            get { return m_Par; }
            set { m_Par = value; }
        }

        public CornetTerminalInfo()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent(m_Par);
            // With Master false and Par "PortId", the boxes show SlaveType and SlaveVersion of the
            // row keyed by Par(PortId).
            string prefix = m_Master ? "Master" : "Slave";
            int par = AddNeededPar("CORNETT_INFO", "Par(" + m_Par + ")", "");
            Assign(textType, labelType, par, prefix + "Type");
            Assign(textVersion, labelVersion, par, prefix + "Version");
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.labelType = new Label();
            this.textType = new TextBox();
            this.labelVersion = new Label();
            this.textVersion = new TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.labelType.AutoSize = true;
            this.labelType.Location = new Point(10, 25);
            this.labelType.Tag = "CORNET_TERMINAL_TYPE";
            this.labelType.Text = "Type";
            this.textType.Location = new Point(130, 22);
            this.textType.ReadOnly = true;
            this.textType.Size = new Size(170, 20);
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(10, 50);
            this.labelVersion.Tag = "CORNET_TERMINAL_VERSION";
            this.labelVersion.Text = "Version";
            this.textVersion.Location = new Point(130, 47);
            this.textVersion.ReadOnly = true;
            this.textVersion.Size = new Size(170, 20);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.textType);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Controls.Add(this.textVersion);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Tag = "CORNET_TERMINAL_MASTER";
            this.groupBox1.Text = "Master terminal";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Name = "CornetTerminalInfo";
            this.Size = new Size(320, 100);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
