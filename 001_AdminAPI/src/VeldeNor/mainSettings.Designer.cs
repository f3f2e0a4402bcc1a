namespace VeldeNor
{
    partial class mainSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.adminSettings1 = new AdminAPI.MainSettings();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Tag = "SETTINGS_COMMON";
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.adminSettings1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(550, 546);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Tag = "SETTINGS_GENERAL";
            this.tabPage2.Text = "Obecné";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // adminSettings1
            //
            this.adminSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adminSettings1.Location = new System.Drawing.Point(0, 0);
            this.adminSettings1.Name = "adminSettings1";
            this.adminSettings1.Size = new System.Drawing.Size(550, 546);
            this.adminSettings1.TabIndex = 0;
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(550, 546);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Tag = "SETTINGS_LOGIN";
            this.tabPage4.Text = "Login okno";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // checkBox1
            //
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(21, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Tag = "SETTINGS_LOGIN_MERGE";
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            //
            // mainSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 610);
            this.Name = "mainSettings";
            this.Text = "mainSettings";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage2;
        private AdminAPI.MainSettings adminSettings1;
        private System.Windows.Forms.TabPage tabPage4;
        public System.Windows.Forms.CheckBox checkBox1;
    }
}
