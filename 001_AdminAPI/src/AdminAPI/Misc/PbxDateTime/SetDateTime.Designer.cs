namespace AdminAPI.Misc.PbxDateTime
{
    partial class SetDateTime
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ComboBox comboBoxZone;
        public System.Windows.Forms.DateTimePicker datePicker;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeHour;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeMin;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeSec;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelZone;
        private System.Windows.Forms.Label labelColon1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private TimeZoneStringsCombo m_TimeZoneCombo;
        private Wrapper.CtiHelper ctiHelper;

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
            this.components = new System.ComponentModel.Container();
            this.comboBoxZone = new System.Windows.Forms.ComboBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelZone = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownTimeHour = new System.Windows.Forms.NumericUpDown();
            this.labelColon1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTimeMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTimeSec = new System.Windows.Forms.NumericUpDown();
            this.button3 = new System.Windows.Forms.Button();
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSec)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxZone
            // 
            this.comboBoxZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZone.FormattingEnabled = true;
            this.comboBoxZone.Location = new System.Drawing.Point(135, 91);
            this.comboBoxZone.Name = "comboBoxZone";
            this.comboBoxZone.Size = new System.Drawing.Size(340, 21);
            this.comboBoxZone.TabIndex = 4;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(17, 23);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(38, 13);
            this.labelDate.TabIndex = 8;
            this.labelDate.Tag = "DATETIME_DATE";
            this.labelDate.Text = "Datum";
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(400, 157);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Tag = "COMMON_CANCEL";
            this.button2.Text = "Zrušit";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(17, 157);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Tag = "COMMON_OK";
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(17, 59);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(25, 13);
            this.labelTime.TabIndex = 9;
            this.labelTime.Tag = "DATETIME_TIME";
            this.labelTime.Text = "Čas";
            // 
            // labelZone
            // 
            this.labelZone.AutoSize = true;
            this.labelZone.Location = new System.Drawing.Point(17, 95);
            this.labelZone.Name = "labelZone";
            this.labelZone.Size = new System.Drawing.Size(69, 13);
            this.labelZone.TabIndex = 10;
            this.labelZone.Tag = "DATETIME_ZONE";
            this.labelZone.Text = "Časová zóna";
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(135, 19);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(204, 20);
            this.datePicker.TabIndex = 0;
            this.datePicker.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // numericUpDownTimeHour
            // 
            this.numericUpDownTimeHour.Location = new System.Drawing.Point(135, 55);
            this.numericUpDownTimeHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownTimeHour.Name = "numericUpDownTimeHour";
            this.numericUpDownTimeHour.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeHour.TabIndex = 1;
            // 
            // labelColon1
            // 
            this.labelColon1.AutoSize = true;
            this.labelColon1.Location = new System.Drawing.Point(194, 59);
            this.labelColon1.Name = "labelColon1";
            this.labelColon1.Size = new System.Drawing.Size(10, 13);
            this.labelColon1.TabIndex = 11;
            this.labelColon1.Text = ":";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(269, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = ":";
            // 
            // numericUpDownTimeMin
            // 
            this.numericUpDownTimeMin.Location = new System.Drawing.Point(210, 55);
            this.numericUpDownTimeMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownTimeMin.Name = "numericUpDownTimeMin";
            this.numericUpDownTimeMin.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeMin.TabIndex = 2;
            // 
            // numericUpDownTimeSec
            // 
            this.numericUpDownTimeSec.Location = new System.Drawing.Point(285, 55);
            this.numericUpDownTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownTimeSec.Name = "numericUpDownTimeSec";
            this.numericUpDownTimeSec.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeSec.TabIndex = 3;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(176, 157);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(143, 23);
            this.button3.TabIndex = 5;
            this.button3.Tag = "DATETIME_PC";
            this.button3.Text = "Získat z počítače";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SetDateTime
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(494, 196);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.numericUpDownTimeSec);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTimeMin);
            this.Controls.Add(this.labelColon1);
            this.Controls.Add(this.numericUpDownTimeHour);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.labelZone);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBoxZone);
            this.Controls.Add(this.labelDate);
            this.Name = "SetDateTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "DATETIME_SET";
            this.Text = "Nastavit datum a čas";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetDateTime_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		

		#endregion
	}
}
