/*
 * Edits the Gain of the AUXT_CFG row for the PortId its parent provides, in a spin box limited to
 * -12 through 12.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.AUDIO
{
    /// <summary>
    /// Settings of an audio (AUX) resource of a board, the port the parent provides as PortId:
    /// its gain (AUXT_CFG).
    /// </summary>
    public class AudioMain : DbBasicView
    {
        private Label labelGain;
        private NumericUpDown numGain;

        public AudioMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            // The row is keyed by the PortId taken from the parent on the line above, so that call
            // comes first.
            int cfg = AddNeededPar("AUXT_CFG", "Par(PortId)", "");
            Assign(numGain, labelGain, cfg, "Gain", 1M);
        }

        private void InitializeComponent()
        {
            this.labelGain = new Label();
            this.numGain = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).BeginInit();
            this.SuspendLayout();
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new Point(4, 8);
            this.labelGain.Tag = "AUDIO_GAIN";
            this.labelGain.Text = "Gain [dB]";
            this.numGain.Location = new Point(70, 6);
            this.numGain.Minimum = -12;
            this.numGain.Maximum = 12;
            this.numGain.Size = new Size(60, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelGain);
            this.Controls.Add(this.numGain);
            this.Name = "AudioMain";
            this.Size = new Size(150, 180);
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
