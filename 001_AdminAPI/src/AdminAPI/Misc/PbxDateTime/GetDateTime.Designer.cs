namespace AdminAPI.Misc.PbxDateTime
{
    partial class GetDateTime
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonSetDateTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelZoneStatus;
        private System.Windows.Forms.Label labelZoneData;
        private System.Windows.Forms.Label labelZone;
        private System.Windows.Forms.Label labelTimeData;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelDateData;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Timer timer1;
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
            this.buttonSetDateTime = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelZoneStatus = new System.Windows.Forms.Label();
            this.labelZoneData = new System.Windows.Forms.Label();
            this.labelZone = new System.Windows.Forms.Label();
            this.labelTimeData = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelDateData = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSetDateTime
            // 
            this.buttonSetDateTime.Location = new System.Drawing.Point(34, 230);
            this.buttonSetDateTime.Name = "buttonSetDateTime";
            this.buttonSetDateTime.Size = new System.Drawing.Size(174, 23);
            this.buttonSetDateTime.TabIndex = 0;
            this.buttonSetDateTime.Tag = "DATETIME_SET";
            this.buttonSetDateTime.Text = "Nastavit datum a čas";
            this.buttonSetDateTime.UseVisualStyleBackColor = true;
            this.buttonSetDateTime.Click += new System.EventHandler(this.buttonSetDateTime_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelZoneStatus);
            this.panel1.Controls.Add(this.labelZoneData);
            this.panel1.Controls.Add(this.labelZone);
            this.panel1.Controls.Add(this.labelTimeData);
            this.panel1.Controls.Add(this.labelTime);
            this.panel1.Controls.Add(this.labelDateData);
            this.panel1.Controls.Add(this.labelDate);
            this.panel1.Location = new System.Drawing.Point(34, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(486, 159);
            this.panel1.TabIndex = 8;
            // 
            // labelZoneStatus
            // 
            this.labelZoneStatus.AutoSize = true;
            this.labelZoneStatus.Location = new System.Drawing.Point(124, 121);
            this.labelZoneStatus.Name = "labelZoneStatus";
            this.labelZoneStatus.Size = new System.Drawing.Size(149, 13);
            this.labelZoneStatus.TabIndex = 8;
            this.labelZoneStatus.Text = "Central Europe Standard Time";
            // 
            // labelZoneData
            // 
            this.labelZoneData.AutoSize = true;
            this.labelZoneData.Location = new System.Drawing.Point(124, 87);
            this.labelZoneData.Name = "labelZoneData";
            this.labelZoneData.Size = new System.Drawing.Size(306, 13);
            this.labelZoneData.TabIndex = 7;
            this.labelZoneData.Text = "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague";
            // 
            // labelZone
            // 
            this.labelZone.AutoSize = true;
            this.labelZone.Location = new System.Drawing.Point(14, 87);
            this.labelZone.Name = "labelZone";
            this.labelZone.Size = new System.Drawing.Size(69, 13);
            this.labelZone.TabIndex = 6;
            this.labelZone.Tag = "DATETIME_ZONE";
            this.labelZone.Text = "Časová zóna";
            // 
            // labelTimeData
            // 
            this.labelTimeData.AutoSize = true;
            this.labelTimeData.Location = new System.Drawing.Point(124, 53);
            this.labelTimeData.Name = "labelTimeData";
            this.labelTimeData.Size = new System.Drawing.Size(49, 13);
            this.labelTimeData.TabIndex = 5;
            this.labelTimeData.Text = "11:46:05";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(14, 53);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(25, 13);
            this.labelTime.TabIndex = 4;
            this.labelTime.Tag = "DATETIME_TIME";
            this.labelTime.Text = "Čas";
            // 
            // labelDateData
            // 
            this.labelDateData.AutoSize = true;
            this.labelDateData.Location = new System.Drawing.Point(124, 19);
            this.labelDateData.Name = "labelDateData";
            this.labelDateData.Size = new System.Drawing.Size(59, 13);
            this.labelDateData.TabIndex = 3;
            this.labelDateData.Text = "2009/2/12";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(14, 19);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(38, 13);
            this.labelDate.TabIndex = 2;
            this.labelDate.Tag = "DATETIME_DATE";
            this.labelDate.Text = "Datum";
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GetDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonSetDateTime);
            this.Name = "GetDateTime";
            this.Size = new System.Drawing.Size(555, 371);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

			}
		

		#endregion
	}
}
