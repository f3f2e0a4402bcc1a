/*
 * Designer half of DbBackupSchedMonthly: a group box with two radio buttons, rbEach for a day of
 * month from 1 to 31 and rbEvery for an ordinal plus weekday chosen from fixed drop-down lists,
 * and a button that opens the month selection. Both radios call ObByOrdinalChanged, which enables
 * the controls of the checked side.
 */
namespace AdminAPI.Misc.DbBackup {
    partial class DbBackupSchedMonthly {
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
            this.btMonths = new System.Windows.Forms.Button();
            this.lbDayOfWeek = new System.Windows.Forms.Label();
            this.comboDayOfWeek = new System.Windows.Forms.ComboBox();
            this.comboOrdinal = new System.Windows.Forms.ComboBox();
            this.lbDayOfMonth = new System.Windows.Forms.Label();
            this.numDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.rbEvery = new System.Windows.Forms.RadioButton();
            this.rbEach = new System.Windows.Forms.RadioButton();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numDayOfMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.btMonths);
            this.gb.Controls.Add(this.lbDayOfWeek);
            this.gb.Controls.Add(this.comboDayOfWeek);
            this.gb.Controls.Add(this.comboOrdinal);
            this.gb.Controls.Add(this.lbDayOfMonth);
            this.gb.Controls.Add(this.numDayOfMonth);
            this.gb.Controls.Add(this.rbEvery);
            this.gb.Controls.Add(this.rbEach);
            this.gb.Location = new System.Drawing.Point(3, 3);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(381, 130);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Tag = "DB_BAK_MONTHLY_SCHEDULE";
            this.gb.Text = "Měsíční naplánování";
            // 
            // btMonths
            // 
            this.btMonths.Location = new System.Drawing.Point(12, 93);
            this.btMonths.Name = "btMonths";
            this.btMonths.Size = new System.Drawing.Size(92, 23);
            this.btMonths.TabIndex = 7;
            this.btMonths.Tag = "DB_BAK_MONTHLY_SELECT";
            this.btMonths.Text = "Vybrat měsíce";
            this.btMonths.UseVisualStyleBackColor = true;
            // 
            // lbDayOfWeek
            // 
            this.lbDayOfWeek.AutoSize = true;
            this.lbDayOfWeek.Location = new System.Drawing.Point(276, 58);
            this.lbDayOfWeek.Name = "lbDayOfWeek";
            this.lbDayOfWeek.Size = new System.Drawing.Size(94, 13);
            this.lbDayOfWeek.TabIndex = 6;
            this.lbDayOfWeek.Tag = "DB_BAK_MONTHLY_EVERY_SUFF";
            this.lbDayOfWeek.Text = "vybraných měsíců";
            // 
            // comboDayOfWeek
            // 
            this.comboDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDayOfWeek.FormattingEnabled = true;
            this.comboDayOfWeek.Location = new System.Drawing.Point(167, 55);
            this.comboDayOfWeek.Name = "comboDayOfWeek";
            this.comboDayOfWeek.Size = new System.Drawing.Size(103, 21);
            this.comboDayOfWeek.TabIndex = 5;
            // 
            // comboOrdinal
            // 
            this.comboOrdinal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOrdinal.FormattingEnabled = true;
            this.comboOrdinal.Location = new System.Drawing.Point(72, 55);
            this.comboOrdinal.Name = "comboOrdinal";
            this.comboOrdinal.Size = new System.Drawing.Size(89, 21);
            this.comboOrdinal.TabIndex = 4;
            // 
            // lbDayOfMonth
            // 
            this.lbDayOfMonth.AutoSize = true;
            this.lbDayOfMonth.Location = new System.Drawing.Point(129, 29);
            this.lbDayOfMonth.Name = "lbDayOfMonth";
            this.lbDayOfMonth.Size = new System.Drawing.Size(115, 13);
            this.lbDayOfMonth.TabIndex = 2;
            this.lbDayOfMonth.Tag = "DB_BAK_MONTHLY_EACH_SUFF";
            this.lbDayOfMonth.Text = "den vybraných měsíců";
            // 
            // numDayOfMonth
            // 
            this.numDayOfMonth.Location = new System.Drawing.Point(72, 27);
            this.numDayOfMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numDayOfMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDayOfMonth.Name = "numDayOfMonth";
            this.numDayOfMonth.Size = new System.Drawing.Size(51, 20);
            this.numDayOfMonth.TabIndex = 1;
            this.numDayOfMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbEvery
            // 
            this.rbEvery.AutoSize = true;
            this.rbEvery.Location = new System.Drawing.Point(12, 56);
            this.rbEvery.Name = "rbEvery";
            this.rbEvery.Size = new System.Drawing.Size(48, 17);
            this.rbEvery.TabIndex = 3;
            this.rbEvery.TabStop = true;
            this.rbEvery.Tag = "DB_BAK_MONTHLY_EVERY";
            this.rbEvery.Text = "Vždy";
            this.rbEvery.UseVisualStyleBackColor = true;
            this.rbEvery.CheckedChanged += new System.EventHandler(this.ObByOrdinalChanged);
            // 
            // rbEach
            // 
            this.rbEach.AutoSize = true;
            this.rbEach.Location = new System.Drawing.Point(12, 27);
            this.rbEach.Name = "rbEach";
            this.rbEach.Size = new System.Drawing.Size(54, 17);
            this.rbEach.TabIndex = 0;
            this.rbEach.TabStop = true;
            this.rbEach.Tag = "DB_BAK_MONTHLY_EACH";
            this.rbEach.Text = "Každý";
            this.rbEach.UseVisualStyleBackColor = true;
            this.rbEach.CheckedChanged += new System.EventHandler(this.ObByOrdinalChanged);
            // 
            // DbBackupSchedMonthly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "DbBackupSchedMonthly";
            this.Size = new System.Drawing.Size(387, 136);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numDayOfMonth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Label lbDayOfMonth;
        private System.Windows.Forms.NumericUpDown numDayOfMonth;
        /// <summary>
        /// Init binds rbEvery and rbEach as a pair to Flags_MONTHLY_BY_ORDINAL.
        /// </summary>
        private System.Windows.Forms.RadioButton rbEvery;
        private System.Windows.Forms.RadioButton rbEach;
        private System.Windows.Forms.Label lbDayOfWeek;
        private System.Windows.Forms.ComboBox comboDayOfWeek;
        private System.Windows.Forms.ComboBox comboOrdinal;
        private System.Windows.Forms.Button btMonths;
    }
}
