namespace AdminAPI.PS.SIP
{
    partial class SipProxy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numExpiry = new System.Windows.Forms.NumericUpDown();
            this.labelExpiry = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExpiry)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numExpiry);
            this.groupBox2.Controls.Add(this.labelExpiry);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(196, 66);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "SIP_PROXY_PARMS";
            this.groupBox2.Text = "Parametry proxy";
            // 
            // numExpiry
            // 
            this.numExpiry.Location = new System.Drawing.Point(132, 27);
            this.numExpiry.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numExpiry.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numExpiry.Name = "numExpiry";
            this.numExpiry.Size = new System.Drawing.Size(58, 20);
            this.numExpiry.TabIndex = 1;
            this.numExpiry.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // labelExpiry
            // 
            this.labelExpiry.AutoSize = true;
            this.labelExpiry.Location = new System.Drawing.Point(6, 29);
            this.labelExpiry.Name = "labelExpiry";
            this.labelExpiry.Size = new System.Drawing.Size(95, 13);
            this.labelExpiry.TabIndex = 0;
            this.labelExpiry.Tag = "SIP_PROXY_VAL_REGS";
            this.labelExpiry.Text = "Platnost registrací:";
            // 
            // SipProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "SipProxy";
            this.Size = new System.Drawing.Size(203, 74);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExpiry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelExpiry;
        private System.Windows.Forms.NumericUpDown numExpiry;
    }
}
