namespace AdminAPI.Misc.DbBackup
{
    partial class DbBackupMonthSelector {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbJan;
        private System.Windows.Forms.CheckBox cbFeb;
        private System.Windows.Forms.CheckBox cbMar;
        private System.Windows.Forms.CheckBox cbApr;
        private System.Windows.Forms.CheckBox cbMay;
        private System.Windows.Forms.CheckBox cbJun;
        private System.Windows.Forms.CheckBox cbJul;
        private System.Windows.Forms.CheckBox cbAug;
        private System.Windows.Forms.CheckBox cbSep;
        private System.Windows.Forms.CheckBox cbOct;
        private System.Windows.Forms.CheckBox cbNov;
        private System.Windows.Forms.CheckBox cbDec;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.cbJan = new System.Windows.Forms.CheckBox();
            this.cbFeb = new System.Windows.Forms.CheckBox();
            this.cbMar = new System.Windows.Forms.CheckBox();
            this.cbApr = new System.Windows.Forms.CheckBox();
            this.cbMay = new System.Windows.Forms.CheckBox();
            this.cbJun = new System.Windows.Forms.CheckBox();
            this.cbJul = new System.Windows.Forms.CheckBox();
            this.cbAug = new System.Windows.Forms.CheckBox();
            this.cbSep = new System.Windows.Forms.CheckBox();
            this.cbOct = new System.Windows.Forms.CheckBox();
            this.cbNov = new System.Windows.Forms.CheckBox();
            this.cbDec = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "DB_BAK_SELECT_MONTHS_DESCR";
            this.label1.Text = "Vyberte měsíce, kdy má být zálohování spuštěno.";
            // 
            // cbJan
            // 
            this.cbJan.AutoSize = true;
            this.cbJan.Location = new System.Drawing.Point(35, 41);
            this.cbJan.Name = "cbJan";
            this.cbJan.Size = new System.Drawing.Size(56, 17);
            this.cbJan.TabIndex = 1;
            this.cbJan.Tag = "DB_BAK_MONTH_JAN";
            this.cbJan.Text = "Leden";
            this.cbJan.UseVisualStyleBackColor = true;
            this.cbJan.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbFeb
            // 
            this.cbFeb.AutoSize = true;
            this.cbFeb.Location = new System.Drawing.Point(35, 64);
            this.cbFeb.Name = "cbFeb";
            this.cbFeb.Size = new System.Drawing.Size(49, 17);
            this.cbFeb.TabIndex = 2;
            this.cbFeb.Tag = "DB_BAK_MONTH_FEB";
            this.cbFeb.Text = "Únor";
            this.cbFeb.UseVisualStyleBackColor = true;
            this.cbFeb.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbMar
            // 
            this.cbMar.AutoSize = true;
            this.cbMar.Location = new System.Drawing.Point(35, 87);
            this.cbMar.Name = "cbMar";
            this.cbMar.Size = new System.Drawing.Size(60, 17);
            this.cbMar.TabIndex = 3;
            this.cbMar.Tag = "DB_BAK_MONTH_MAR";
            this.cbMar.Text = "Březen";
            this.cbMar.UseVisualStyleBackColor = true;
            this.cbMar.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbApr
            // 
            this.cbApr.AutoSize = true;
            this.cbApr.Location = new System.Drawing.Point(35, 110);
            this.cbApr.Name = "cbApr";
            this.cbApr.Size = new System.Drawing.Size(58, 17);
            this.cbApr.TabIndex = 4;
            this.cbApr.Tag = "DB_BAK_MONTH_APR";
            this.cbApr.Text = "Duben";
            this.cbApr.UseVisualStyleBackColor = true;
            this.cbApr.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbMay
            // 
            this.cbMay.AutoSize = true;
            this.cbMay.Location = new System.Drawing.Point(35, 133);
            this.cbMay.Name = "cbMay";
            this.cbMay.Size = new System.Drawing.Size(60, 17);
            this.cbMay.TabIndex = 5;
            this.cbMay.Tag = "DB_BAK_MONTH_MAY";
            this.cbMay.Text = "Květen";
            this.cbMay.UseVisualStyleBackColor = true;
            this.cbMay.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbJun
            // 
            this.cbJun.AutoSize = true;
            this.cbJun.Location = new System.Drawing.Point(35, 156);
            this.cbJun.Name = "cbJun";
            this.cbJun.Size = new System.Drawing.Size(60, 17);
            this.cbJun.TabIndex = 6;
            this.cbJun.Tag = "DB_BAK_MONTH_JUN";
            this.cbJun.Text = "Červen";
            this.cbJun.UseVisualStyleBackColor = true;
            this.cbJun.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbJul
            // 
            this.cbJul.AutoSize = true;
            this.cbJul.Location = new System.Drawing.Point(222, 41);
            this.cbJul.Name = "cbJul";
            this.cbJul.Size = new System.Drawing.Size(72, 17);
            this.cbJul.TabIndex = 7;
            this.cbJul.Tag = "DB_BAK_MONTH_JUL";
            this.cbJul.Text = "Červenec";
            this.cbJul.UseVisualStyleBackColor = true;
            this.cbJul.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbAug
            // 
            this.cbAug.AutoSize = true;
            this.cbAug.Location = new System.Drawing.Point(222, 64);
            this.cbAug.Name = "cbAug";
            this.cbAug.Size = new System.Drawing.Size(54, 17);
            this.cbAug.TabIndex = 8;
            this.cbAug.Tag = "DB_BAK_MONTH_AUG";
            this.cbAug.Text = "Srpen";
            this.cbAug.UseVisualStyleBackColor = true;
            this.cbAug.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbSep
            // 
            this.cbSep.AutoSize = true;
            this.cbSep.Location = new System.Drawing.Point(222, 87);
            this.cbSep.Name = "cbSep";
            this.cbSep.Size = new System.Drawing.Size(47, 17);
            this.cbSep.TabIndex = 9;
            this.cbSep.Tag = "DB_BAK_MONTH_SEP";
            this.cbSep.Text = "Září";
            this.cbSep.UseVisualStyleBackColor = true;
            this.cbSep.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbOct
            // 
            this.cbOct.AutoSize = true;
            this.cbOct.Location = new System.Drawing.Point(222, 110);
            this.cbOct.Name = "cbOct";
            this.cbOct.Size = new System.Drawing.Size(52, 17);
            this.cbOct.TabIndex = 10;
            this.cbOct.Tag = "DB_BAK_MONTH_OCT";
            this.cbOct.Text = "Říjen";
            this.cbOct.UseVisualStyleBackColor = true;
            this.cbOct.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbNov
            // 
            this.cbNov.AutoSize = true;
            this.cbNov.Location = new System.Drawing.Point(222, 133);
            this.cbNov.Name = "cbNov";
            this.cbNov.Size = new System.Drawing.Size(66, 17);
            this.cbNov.TabIndex = 11;
            this.cbNov.Tag = "DB_BAK_MONTH_NOV";
            this.cbNov.Text = "Listopad";
            this.cbNov.UseVisualStyleBackColor = true;
            this.cbNov.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // cbDec
            // 
            this.cbDec.AutoSize = true;
            this.cbDec.Location = new System.Drawing.Point(222, 156);
            this.cbDec.Name = "cbDec";
            this.cbDec.Size = new System.Drawing.Size(67, 17);
            this.cbDec.TabIndex = 12;
            this.cbDec.Tag = "DB_BAK_MONTH_DEC";
            this.cbDec.Text = "Prosinec";
            this.cbDec.UseVisualStyleBackColor = true;
            this.cbDec.CheckedChanged += new System.EventHandler(this.cbMonth_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(71, 195);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 13;
            this.btOK.Tag = "COMMON_OK";
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(178, 195);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 14;
            this.btCancel.Tag = "COMMON_CANCEL";
            this.btCancel.Text = "Storno";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // DbBackupMonthSelector
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(324, 231);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbDec);
            this.Controls.Add(this.cbNov);
            this.Controls.Add(this.cbOct);
            this.Controls.Add(this.cbSep);
            this.Controls.Add(this.cbAug);
            this.Controls.Add(this.cbJul);
            this.Controls.Add(this.cbJun);
            this.Controls.Add(this.cbMay);
            this.Controls.Add(this.cbApr);
            this.Controls.Add(this.cbMar);
            this.Controls.Add(this.cbFeb);
            this.Controls.Add(this.cbJan);
            this.Controls.Add(this.label1);
            this.Name = "DbBackupMonthSelector";
            this.ShowIcon = false;
            this.Tag = "DB_BAK_SELECT_MONTHS";
            this.Text = "Vybrat měsíce";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox[] m_Months;
    }
}
