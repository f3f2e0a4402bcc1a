namespace VeldeNor
{
    partial class EventItemList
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
            this.controlListContainer1 = new CommonUtils.ControlListContainer();
            this.SuspendLayout();
            //
            // controlListContainer1
            //
            this.controlListContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.controlListContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlListContainer1.HorizontalOffset = 5;
            this.controlListContainer1.ImageBtnDown = null;
            this.controlListContainer1.ImageBtnDownOver = null;
            this.controlListContainer1.ImageBtnUp = null;
            this.controlListContainer1.ImageBtnUpOver = null;
            this.controlListContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlListContainer1.Name = "controlListContainer1";
            this.controlListContainer1.Size = new System.Drawing.Size(213, 474);
            this.controlListContainer1.SkinnedScrollBar = false;
            this.controlListContainer1.TabIndex = 1;
            this.controlListContainer1.VerticalOffset = 5;
            this.controlListContainer1.VerticalSpacing = 5;
            //
            // EventItemList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlListContainer1);
            this.Name = "EventItemList";
            this.Size = new System.Drawing.Size(213, 474);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonUtils.ControlListContainer controlListContainer1;
    }
}
