/*
 * Designer half of DbBackupSchedDaily: a group box with a day-count editor limited to 1 through
 * 9999 and defaulting to 1, placed between the lbEach and lbDays labels, with lbDays'
 * EnabledChanged wired so lbEach follows it.
 */
namespace AdminAPI.Misc.DbBackup {
    partial class DbBackupSchedDaily {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose call and only when it exists.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.gb = new System.Windows.Forms.GroupBox();
            this.lbDays = new System.Windows.Forms.Label();
            this.lbEach = new System.Windows.Forms.Label();
            this.nbDays = new System.Windows.Forms.NumericUpDown();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nbDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.lbDays);
            this.gb.Controls.Add(this.lbEach);
            this.gb.Controls.Add(this.nbDays);
            this.gb.Location = new System.Drawing.Point(3, 3);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(381, 67);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Tag = "DB_BAK_DAILY_SCHEDULE";
            this.gb.Text = "Denní plánování";
            // 
            // lbDays
            // 
            this.lbDays.AutoSize = true;
            this.lbDays.Location = new System.Drawing.Point(136, 29);
            this.lbDays.Name = "lbDays";
            this.lbDays.Size = new System.Drawing.Size(23, 13);
            this.lbDays.TabIndex = 2;
            this.lbDays.Tag = "DB_BAK_DAILY_DAYS";
            this.lbDays.Text = "dní";
            this.lbDays.EnabledChanged += new System.EventHandler(this.lbDays_EnabledChanged);
            // 
            // lbEach
            // 
            this.lbEach.AutoSize = true;
            this.lbEach.Location = new System.Drawing.Point(8, 29);
            this.lbEach.Name = "lbEach";
            this.lbEach.Size = new System.Drawing.Size(48, 13);
            this.lbEach.TabIndex = 0;
            this.lbEach.Tag = "DB_BAK_DAILY_EACH";
            this.lbEach.Text = "Každých";
            // 
            // nbDays
            // 
            this.nbDays.Location = new System.Drawing.Point(62, 27);
            this.nbDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nbDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbDays.Name = "nbDays";
            this.nbDays.Size = new System.Drawing.Size(68, 20);
            this.nbDays.TabIndex = 1;
            this.nbDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DbBackupSchedDaily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "DbBackupSchedDaily";
            this.Size = new System.Drawing.Size(387, 73);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nbDays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.NumericUpDown nbDays;
        private System.Windows.Forms.Label lbDays;
        private System.Windows.Forms.Label lbEach;
    }
}
