/*
 * Shows three check boxes that map one-to-one onto bit flags of a G.729 capability mask. On Load
 * they are set from the inherited m_Caps, and GetCapabilities folds their current state back into
 * a new mask. Checking the deny box disables the Annex B box through its CheckedChanged handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace AdminAPI.PS.RTP
{
	/// <summary>
	/// Configure G.729 RtpCodec capabilities
	/// </summary>
    public class RtpCodecG729 : PSSIPcodecCaps
	{
        /// <summary>
        /// Each flag is a single bit, so any combination ORs to a distinct mask; Annex A plus deny
        /// gives 1 | 8 = 9.
        /// </summary>
        private const int CAPS_ANNEX_A = 1;
        private const int CAPS_ANNEX_B = 2;
        private const int CAPS_WITHOUT_ANNEX_B = 8;

        private IContainer components;
        private CheckBox cbAnnexA;
        private CheckBox cbAnnexB;
        private CheckBox cbDenyAnnexB;

        public RtpCodecG729()
        {
            InitializeComponent();
        }

        void RtpCodecG729_Load(object sender, EventArgs e)
        {
            // Setting cbDenyAnnexB.Checked raises CheckedChanged when the value changes, so a
            // stored mask with bit 8 leaves Annex B disabled.
            cbAnnexA.Checked = (m_Caps & CAPS_ANNEX_A) != 0;
            cbAnnexB.Checked = (m_Caps & CAPS_ANNEX_B) != 0;
            cbDenyAnnexB.Checked = (m_Caps & CAPS_WITHOUT_ANNEX_B) != 0;
        }

        public override int GetCapabilities()
        {
            // Starts from zero, so only the three flags shown can appear in the result: a stored
            // mask of 15 reloads and comes back as 11.
            int caps = 0;
            if (cbAnnexA.Checked)
                caps |= CAPS_ANNEX_A;
            if (cbAnnexB.Checked)
                caps |= CAPS_ANNEX_B;
            if (cbDenyAnnexB.Checked)
                caps |= CAPS_WITHOUT_ANNEX_B;

            return caps;
        }

        private void cbDenyAnnexB_CheckedChanged(object sender, EventArgs e)
        {
            cbAnnexB.Enabled = !cbDenyAnnexB.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbAnnexA = new System.Windows.Forms.CheckBox();
            this.cbAnnexB = new System.Windows.Forms.CheckBox();
            this.cbDenyAnnexB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbAnnexA
            // 
            this.cbAnnexA.AutoSize = true;
            this.cbAnnexA.Location = new System.Drawing.Point(38, 18);
            this.cbAnnexA.Name = "cbAnnexA";
            this.cbAnnexA.Size = new System.Drawing.Size(66, 17);
            this.cbAnnexA.TabIndex = 0;
            this.cbAnnexA.Tag = "RTP_G729_ANNEXA";
            this.cbAnnexA.Text = "Annex A";
            this.cbAnnexA.UseVisualStyleBackColor = true;
            // 
            // cbAnnexB
            // 
            this.cbAnnexB.AutoSize = true;
            this.cbAnnexB.Location = new System.Drawing.Point(38, 41);
            this.cbAnnexB.Name = "cbAnnexB";
            this.cbAnnexB.Size = new System.Drawing.Size(66, 17);
            this.cbAnnexB.TabIndex = 1;
            this.cbAnnexB.Tag = "RTP_G729_ANNEXB";
            this.cbAnnexB.Text = "Annex B";
            this.cbAnnexB.UseVisualStyleBackColor = true;
            // 
            // cbDenyAnnexB
            // 
            this.cbDenyAnnexB.AutoSize = true;
            this.cbDenyAnnexB.Location = new System.Drawing.Point(38, 64);
            this.cbDenyAnnexB.Name = "cbDenyAnnexB";
            this.cbDenyAnnexB.Size = new System.Drawing.Size(93, 17);
            this.cbDenyAnnexB.TabIndex = 2;
            this.cbDenyAnnexB.Tag = "RTP_G729_ANNEXB_DENY";
            this.cbDenyAnnexB.Text = "Deny annex B";
            this.cbDenyAnnexB.UseVisualStyleBackColor = true;
            this.cbDenyAnnexB.CheckedChanged += new System.EventHandler(this.cbDenyAnnexB_CheckedChanged);
            // 
            // RtpCodecG729
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbDenyAnnexB);
            this.Controls.Add(this.cbAnnexB);
            this.Controls.Add(this.cbAnnexA);
            this.Name = "RtpCodecG729";
            this.Size = new System.Drawing.Size(169, 114);
            this.Load += new System.EventHandler(this.RtpCodecG729_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
