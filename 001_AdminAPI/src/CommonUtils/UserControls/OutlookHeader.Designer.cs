namespace CommonUtils.UserControls
{
    partial class OutlookHeader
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
            this.SuspendLayout();
            // 
            // OutlookHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OutlookHeader";
            this.Size = new System.Drawing.Size(229, 31);
            this.MouseLeave += new System.EventHandler(this.OutlookHeader_MouseLeave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OutlookHeader_MouseClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OutlookHeader_Paint);
            this.MouseEnter += new System.EventHandler(this.OutlookHeader_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
