/*
 * Designer half of DbBackupSchedOnce: a group box with a labelled date picker, which Init binds to
 * the Year, Month and Day columns of the DB_BACKUPS parameter.
 */
namespace AdminAPI.Misc.DbBackup {
    partial class DbBackupSchedOnce {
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
            this.lbRunAt = new System.Windows.Forms.Label();
            this.dtRunAt = new System.Windows.Forms.DateTimePicker();
            this.gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.dtRunAt);
            this.gb.Controls.Add(this.lbRunAt);
            this.gb.Location = new System.Drawing.Point(3, 3);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(381, 67);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Tag = "DB_BAK_ONCE_SCHEDULE";
            this.gb.Text = "Jednorázové naplánování";
            // 
            // lbRunAt
            // 
            this.lbRunAt.AutoSize = true;
            this.lbRunAt.Location = new System.Drawing.Point(8, 29);
            this.lbRunAt.Name = "lbRunAt";
            this.lbRunAt.Size = new System.Drawing.Size(51, 13);
            this.lbRunAt.TabIndex = 0;
            this.lbRunAt.Tag = "DB_BAK_ONCE_RUN_AT";
            this.lbRunAt.Text = "Spustit v:";
            // 
            // dtRunAt
            // 
            this.dtRunAt.Location = new System.Drawing.Point(88, 25);
            this.dtRunAt.Name = "dtRunAt";
            this.dtRunAt.Size = new System.Drawing.Size(155, 20);
            this.dtRunAt.TabIndex = 1;
            // 
            // DbBackupSchedOnce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "DbBackupSchedOnce";
            this.Size = new System.Drawing.Size(387, 73);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Label lbRunAt;
        /// <summary>
        /// Left at the picker's default long date format, so only a date is chosen.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtRunAt;
    }
}
