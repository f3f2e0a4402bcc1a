/*
 * Edits the Inverted flag of the BIOT_CFG row for the PortId its parent provides, through a single
 * check box.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.BIO
{
    /// <summary>
    /// Settings of a binary input/output (BIO) resource of a board, the port the parent provides
    /// as PortId: whether its level is inverted (BIOT_CFG).
    /// </summary>
    public class BioMain : DbBasicView
    {
        private Label labelInverted;
        private CheckBox checkInverted;

        public BioMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            // The row is keyed by the PortId taken from the parent just before, so that call must
            // come first.
            int cfg = AddNeededPar("BIOT_CFG", "Par(PortId)", "");
            Assign(checkInverted, labelInverted, cfg, "Inverted");
        }

        private void InitializeComponent()
        {
            this.labelInverted = new Label();
            this.checkInverted = new CheckBox();
            this.SuspendLayout();
            this.labelInverted.AutoSize = true;
            this.labelInverted.Location = new Point(4, 8);
            this.labelInverted.Tag = "BIO_INVERTED";
            this.labelInverted.Text = "Inverted";
            this.checkInverted.Location = new Point(90, 6);
            this.checkInverted.Size = new Size(20, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelInverted);
            this.Controls.Add(this.checkInverted);
            this.Name = "BioMain";
            this.Size = new Size(128, 169);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
