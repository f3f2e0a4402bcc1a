namespace AdminAPI.Misc.DbBackup
{
    partial class DbBackupSchedWeekly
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
            this.gb = new System.Windows.Forms.GroupBox();
            this.cbDay6 = new System.Windows.Forms.CheckBox();
            this.cbDay5 = new System.Windows.Forms.CheckBox();
            this.cbDay4 = new System.Windows.Forms.CheckBox();
            this.cbDay3 = new System.Windows.Forms.CheckBox();
            this.cbDay2 = new System.Windows.Forms.CheckBox();
            this.cbDay1 = new System.Windows.Forms.CheckBox();
            this.cbDay0 = new System.Windows.Forms.CheckBox();
            this.lbWeeks = new System.Windows.Forms.Label();
            this.lbEach = new System.Windows.Forms.Label();
            this.numWeeks = new System.Windows.Forms.NumericUpDown();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeeks)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.cbDay6);
            this.gb.Controls.Add(this.cbDay5);
            this.gb.Controls.Add(this.cbDay4);
            this.gb.Controls.Add(this.cbDay3);
            this.gb.Controls.Add(this.cbDay2);
            this.gb.Controls.Add(this.cbDay1);
            this.gb.Controls.Add(this.cbDay0);
            this.gb.Controls.Add(this.lbWeeks);
            this.gb.Controls.Add(this.lbEach);
            this.gb.Controls.Add(this.numWeeks);
            this.gb.Location = new System.Drawing.Point(3, 3);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(381, 177);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Tag = "DB_BAK_WEEKLY_SCHEDULE";
            this.gb.Text = "Týdenní plánování";
            // 
            // cbDay6
            // 
            this.cbDay6.AutoSize = true;
            this.cbDay6.Location = new System.Drawing.Point(198, 142);
            this.cbDay6.Name = "cbDay6";
            this.cbDay6.Size = new System.Drawing.Size(40, 17);
            this.cbDay6.TabIndex = 9;
            this.cbDay6.Text = "Ne";
            this.cbDay6.UseVisualStyleBackColor = true;
            this.cbDay6.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay5
            // 
            this.cbDay5.AutoSize = true;
            this.cbDay5.Location = new System.Drawing.Point(198, 123);
            this.cbDay5.Name = "cbDay5";
            this.cbDay5.Size = new System.Drawing.Size(39, 17);
            this.cbDay5.TabIndex = 8;
            this.cbDay5.Text = "So";
            this.cbDay5.UseVisualStyleBackColor = true;
            this.cbDay5.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay4
            // 
            this.cbDay4.AutoSize = true;
            this.cbDay4.Location = new System.Drawing.Point(198, 104);
            this.cbDay4.Name = "cbDay4";
            this.cbDay4.Size = new System.Drawing.Size(39, 17);
            this.cbDay4.TabIndex = 7;
            this.cbDay4.Text = "Pá";
            this.cbDay4.UseVisualStyleBackColor = true;
            this.cbDay4.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay3
            // 
            this.cbDay3.AutoSize = true;
            this.cbDay3.Location = new System.Drawing.Point(198, 85);
            this.cbDay3.Name = "cbDay3";
            this.cbDay3.Size = new System.Drawing.Size(36, 17);
            this.cbDay3.TabIndex = 6;
            this.cbDay3.Text = "Čt";
            this.cbDay3.UseVisualStyleBackColor = true;
            this.cbDay3.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay2
            // 
            this.cbDay2.AutoSize = true;
            this.cbDay2.Location = new System.Drawing.Point(198, 66);
            this.cbDay2.Name = "cbDay2";
            this.cbDay2.Size = new System.Drawing.Size(36, 17);
            this.cbDay2.TabIndex = 5;
            this.cbDay2.Text = "St";
            this.cbDay2.UseVisualStyleBackColor = true;
            this.cbDay2.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay1
            // 
            this.cbDay1.AutoSize = true;
            this.cbDay1.Location = new System.Drawing.Point(198, 47);
            this.cbDay1.Name = "cbDay1";
            this.cbDay1.Size = new System.Drawing.Size(37, 17);
            this.cbDay1.TabIndex = 4;
            this.cbDay1.Text = "Út";
            this.cbDay1.UseVisualStyleBackColor = true;
            this.cbDay1.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // cbDay0
            // 
            this.cbDay0.AutoSize = true;
            this.cbDay0.Location = new System.Drawing.Point(198, 28);
            this.cbDay0.Name = "cbDay0";
            this.cbDay0.Size = new System.Drawing.Size(39, 17);
            this.cbDay0.TabIndex = 3;
            this.cbDay0.Text = "Po";
            this.cbDay0.UseVisualStyleBackColor = true;
            this.cbDay0.CheckedChanged += new System.EventHandler(this.cbDay_CheckedChanged);
            // 
            // lbWeeks
            // 
            this.lbWeeks.AutoSize = true;
            this.lbWeeks.Location = new System.Drawing.Point(136, 29);
            this.lbWeeks.Name = "lbWeeks";
            this.lbWeeks.Size = new System.Drawing.Size(45, 13);
            this.lbWeeks.TabIndex = 2;
            this.lbWeeks.Tag = "DB_BAK_WEEKLY_IN";
            this.lbWeeks.Text = "týden v:";
            this.lbWeeks.EnabledChanged += new System.EventHandler(this.lbWeeks_EnabledChanged);
            // 
            // lbEach
            // 
            this.lbEach.AutoSize = true;
            this.lbEach.Location = new System.Drawing.Point(8, 29);
            this.lbEach.Name = "lbEach";
            this.lbEach.Size = new System.Drawing.Size(36, 13);
            this.lbEach.TabIndex = 0;
            this.lbEach.Tag = "DB_BAK_WEEKLY_EACH";
            this.lbEach.Text = "Každý";
            // 
            // numWeeks
            // 
            this.numWeeks.Location = new System.Drawing.Point(62, 27);
            this.numWeeks.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numWeeks.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWeeks.Name = "numWeeks";
            this.numWeeks.Size = new System.Drawing.Size(68, 20);
            this.numWeeks.TabIndex = 1;
            this.numWeeks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DbBackupSchedWeekly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "DbBackupSchedWeekly";
            this.Size = new System.Drawing.Size(387, 183);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeeks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.NumericUpDown numWeeks;
        private System.Windows.Forms.Label lbWeeks;
        private System.Windows.Forms.Label lbEach;
        private System.Windows.Forms.CheckBox cbDay6;
        private System.Windows.Forms.CheckBox cbDay5;
        private System.Windows.Forms.CheckBox cbDay4;
        private System.Windows.Forms.CheckBox cbDay3;
        private System.Windows.Forms.CheckBox cbDay2;
        private System.Windows.Forms.CheckBox cbDay1;
        private System.Windows.Forms.CheckBox cbDay0;
    }
}
