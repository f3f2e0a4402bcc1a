namespace CommonUtils.UserControls
{
    partial class OutlookExpander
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
            this.outlookHeader1 = new CommonUtils.UserControls.OutlookHeader();
            this.SuspendLayout();
            // 
            // outlookHeader1
            // 
            this.outlookHeader1.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.outlookHeader1.Caption = "Hello";
            this.outlookHeader1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.outlookHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.outlookHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.outlookHeader1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.outlookHeader1.GradientButtonHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.outlookHeader1.GradientButtonHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.outlookHeader1.GradientButtonNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(255)))));
            this.outlookHeader1.GradientButtonNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.outlookHeader1.Location = new System.Drawing.Point(0, 0);
            this.outlookHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.outlookHeader1.Name = "outlookHeader1";
            this.outlookHeader1.Size = new System.Drawing.Size(200, 22);
            this.outlookHeader1.TabIndex = 3;
            this.outlookHeader1.TextLeftPos = 4;
            // 
            // OutlookExpander
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outlookHeader1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(1000, 22);
            this.MinimumSize = new System.Drawing.Size(0, 22);
            this.Name = "OutlookExpander";
            this.Size = new System.Drawing.Size(200, 22);
            this.ResumeLayout(false);

        }

        #endregion

        private OutlookHeader outlookHeader1;

    }
}
