/*
 * Wizard page that lets the user pick a date, a time and a time zone, sends them as a
 * CTI_SET_DATETIME_REQ, and can also register a network time server. While the page is idle,
 * timer2 keeps the time fields matched to the PC clock; focusing a time field stops that so a
 * typed value stays. Process runs once: it sends the date-time request, optionally inserts the
 * server through m_Accessor, then disables the page and lets timer1 advance the shown time by
 * itself. Outcomes are written to m_ResultItem only when it is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Wrapper;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public class TimeSettings : System.Windows.Forms.UserControl, IWizardItem
    {
        /// <summary>
        /// Returned by GetNext as the following page; the owner must assign it, or GetNext returns
        /// null.
        /// </summary>
        public IWizardItem m_FunctionSelectItem;
        /// <summary>
        /// Optional page that collects outcome lines; when null, results are only shown as an error
        /// dialog on failure.
        /// </summary>
        public ResultItem m_ResultItem;
        IWizardItem m_Previous;
        bool m_AutoProcess;
        TimeZoneStringsCombo m_TimeZoneCombo;
        /// <summary>
        /// Set by Process so a second Next or call does not resend the request or insert the server
        /// twice.
        /// </summary>
        bool processed = false;
        DbAccessor m_Accessor;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeSec;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeMin;
        private System.Windows.Forms.Label labelColon1;
        public System.Windows.Forms.NumericUpDown numericUpDownTimeHour;
        public System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label labelZone;
        private System.Windows.Forms.Label labelTime;
        public System.Windows.Forms.ComboBox comboBoxZone;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textServer;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Running counters that timer1 increments without wrapping; the controls show them modulo
        /// 60 or 24, which is how carries into minutes, hours and days are detected.
        /// </summary>
        private int m_HourAdd;
        private int m_MinAdd;
        private int m_SecAdd;
        private int m_Hour;
        private int m_Min;
        private int m_Sec;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnPCVals;
        private CtiHelper ctiHelper;

        /// <summary>
        /// When true, GetNext calls Process before moving on.
        /// </summary>
        public bool AutoProcess
        {
            get { return m_AutoProcess; }
            set { m_AutoProcess = value; }
        }

        /// <summary>
        /// Fields are seeded from the PC clock; timer2 is enabled in the designer, so syncing with
        /// the PC clock starts at construction.
        /// </summary>
        public TimeSettings(DbAccessor accessor)
        {
            m_Accessor = accessor;
            InitializeComponent();
            numericUpDownTimeHour.Value = DateTime.Now.Hour;
            numericUpDownTimeMin.Value = DateTime.Now.Minute;
            numericUpDownTimeSec.Value = DateTime.Now.Second;
            datePicker.Value = DateTime.Now;
            LoadTimeZoneData();
            Hide();
        }

        public event EventHandler<DataFilledEventArgs> DataFilled;

        public bool Filled { get { return IsFilled(); } }

        public WizardButtons Buttons
        {
            get { return WizardButtons.PrevNextCancel; }
        }

        public IWizardItem GetNext()
        {

            if (m_AutoProcess)
            {
                Process();
            }
            return m_FunctionSelectItem;

        }

        public IWizardItem GetPrevious()
        {
            return m_Previous;
        }

        public void SetPrevious(IWizardItem item)
        {
            m_Previous = item;
        }
        
        public void Process()
        {
            if(processed)
                return;
            // Casts comboBoxZone.SelectedItem, so a zone must be selected before Process runs.
            SaveDateTimeTime();

            if(checkBoxEnable.Checked)
            {
                m_Accessor.Begin(NtpInserted);
                // Inside this branch the box is checked, so Flags_DISABLED is written as false.
                m_Accessor.Insert("NTP_SOURCES", textServer.Text, new DbColFill("Flags_DISABLED", !checkBoxEnable.Checked));
                m_Accessor.End();
            }

            processed = true;
            // The page is frozen from here on; the counters copy the entered time so timer1 keeps
            // the display running from it.
            Enabled = false;
            m_Hour = Convert.ToInt32(numericUpDownTimeHour.Value);
            m_Min = Convert.ToInt32(numericUpDownTimeMin.Value);
            m_Sec = Convert.ToInt32(numericUpDownTimeSec.Value);
            m_SecAdd = m_Sec;
            m_HourAdd = m_Hour;
            m_MinAdd = m_Min;
            timer1.Start();
        }

        private void NtpInserted()
        {
            // Reports only when the accessor holds a last inserted row and a result page exists.
            if (m_Accessor.m_LastInserted != null && m_ResultItem != null)
            {
                m_ResultItem.InsertLeftRightText("WIZITEM_TIMESETTINGS_NTPINSERTED", "COMMON_OK", true);
            }
        }

        /// <summary>
        /// True when time server sync is off, or on with a non-empty server name.
        /// </summary>
        private bool IsFilled()
        {
            if(!checkBoxEnable.Checked || (checkBoxEnable.Checked && textServer.Text.Length > 0))
                return true;
            return false;
        }

        /// <summary>
        /// Raised from the zone combo, the server text and the checkbox so the wizard can
        /// re-evaluate its buttons.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            EventHandler<DataFilledEventArgs> efe = DataFilled;
            if (efe != null)
                efe(this, new DataFilledEventArgs(IsFilled()));
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            textServer.Enabled = checkBoxEnable.Checked;
            DataChanged(sender, e);
        }

        /// <summary>
        /// TimeZoneStringsCombo gets the combo's item collection inside BeginUpdate/EndUpdate; the
        /// entry matching the PC's standard zone name is selected, and if none matches, index 33 is
        /// used only when the list is long enough.
        /// </summary>
        private void LoadTimeZoneData()
        {
            comboBoxZone.BeginUpdate();
            comboBoxZone.Items.Clear();
            m_TimeZoneCombo = new TimeZoneStringsCombo(comboBoxZone.Items);
            DbListEnumItem enm;
            string stdTime = TimeZone.CurrentTimeZone.StandardName;
            enm = m_TimeZoneCombo.GetTimeZoneGmtByStdTime(stdTime);
            comboBoxZone.EndUpdate();
            if (enm != null)
            {
                comboBoxZone.SelectedItem = enm;
                return;
            }
            if (comboBoxZone.SelectedItem == null && comboBoxZone.Items.Count > 33)
            {
                comboBoxZone.SelectedIndex = 33;
            }
        }

        private void SaveDateTimeTime()
        {
            CtiMessage setDateTime = new CtiMessage("CTI_SET_DATETIME_REQ");
            XmlElement elem;
            XmlElement elem2;
            string val;
            string txt;

            elem = setDateTime.AppendIE("CTI_IE_TIME");
            // Parts are not zero-padded: 9 hours, 7 minutes and 4 seconds give "9:7:4".
            txt = datePicker.Value.Year.ToString()
                + "/" + datePicker.Value.Month.ToString()
                + "/" + datePicker.Value.Day.ToString()
                + " " + numericUpDownTimeHour.Value.ToString()
                + ":" + numericUpDownTimeMin.Value.ToString()
                + ":" + numericUpDownTimeSec.Value.ToString();
            elem.SetAttribute("Time", txt);

            elem2 = setDateTime.AppendIE("CTI_IE_TZ_ID");
            val = ((DbListEnumItem)comboBoxZone.SelectedItem).m_DbEnumItem.Value.ToString();
            elem2.SetAttribute("Id", val);
            // The reply arrives in OnSetDateTimeXmlResp.
            ctiHelper.Request(setDateTime, OnSetDateTimeXmlResp);
        }

        void OnSetDateTimeXmlResp(CtiMessage resp)
        {
            // Expects a CTI_IE_RESULT element; any Result other than "OK" shows the error dialog
            // and records COMMON_ERROR.
            XmlElement el = resp.FindIE("CTI_IE_RESULT");
            if (el.Attributes["Result"].Value != "OK")
            {
                DbMessageBox dba = new DbMessageBox("DATETIME_SET_ERR", "DATETIME_SET", true);
                dba.ShowDialog();
            }
            if (m_ResultItem != null)
            {
                if (el.Attributes["Result"].Value == "OK")
                    m_ResultItem.InsertLeftRightText("DATETIME_SET_DONE", "COMMON_OK", true);
                else
                    m_ResultItem.InsertLeftRightText("DATETIME_SET_DONE", "COMMON_ERROR", true);
            }
        }

        /// <summary>
        /// Trace from 23:59:59: m_SecAdd 59→60 carries, m_MinAdd 59→60 shows minute 0, m_HourAdd
        /// 23→24 shows hour 0 and adds a day, then second shows 0.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            m_SecAdd++;
            if (m_SecAdd % 60 == 0)
            {
                m_MinAdd++;
                numericUpDownTimeMin.Value = m_MinAdd % 60;
                if (m_MinAdd % 60 == 0)
                {
                    m_HourAdd++;
                    numericUpDownTimeHour.Value = m_HourAdd % 24;
                    if (m_HourAdd % 24 == 0)
                    {
                        datePicker.Value = datePicker.Value.AddDays(1);
                    }
                }
            }
            numericUpDownTimeSec.Value = m_SecAdd % 60;
        }

        /// <summary>
        /// Cascading sync: minutes are compared only when seconds changed, hours only when minutes
        /// changed, and the date only when the hour changed. The WinForms Timer default interval of
        /// 100 ms applies, since none is set.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            if (numericUpDownTimeSec.Value != DateTime.Now.Second)
            {
                numericUpDownTimeSec.Value = DateTime.Now.Second;
                if (numericUpDownTimeMin.Value != DateTime.Now.Minute)
                {
                    numericUpDownTimeMin.Value = DateTime.Now.Minute;
                    if (numericUpDownTimeHour.Value != DateTime.Now.Hour)
                    {
                        numericUpDownTimeHour.Value = DateTime.Now.Hour;
                        // DateTime.Now carries the time of day, so this comparison nearly always
                        // differs and the picker is reset.
                        if (datePicker.Value != DateTime.Now) datePicker.Value = DateTime.Now;
                    }
                }
            }
        }

        /// <summary>
        /// Stops PC syncing so the value the user types is not overwritten on the next tick.
        /// </summary>
        private void numeric_Enter(object sender, EventArgs e)
        {
            timer2.Stop();
        }

        /// <summary>
        /// Reloads all fields from the PC clock and resumes syncing stopped by numeric_Enter.
        /// </summary>
        private void btnPCVals_Click(object sender, System.EventArgs e)
        {
            numericUpDownTimeHour.Value = DateTime.Now.Hour;
            numericUpDownTimeMin.Value = DateTime.Now.Minute;
            numericUpDownTimeSec.Value = DateTime.Now.Second;
            datePicker.Value = DateTime.Now;
            timer2.Start();
        }

        private void comboBoxZone_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #region Generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, timer2 and ctiHelper, so they are disposed here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.numericUpDownTimeSec = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTimeMin = new System.Windows.Forms.NumericUpDown();
            this.labelColon1 = new System.Windows.Forms.Label();
            this.numericUpDownTimeHour = new System.Windows.Forms.NumericUpDown();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.labelZone = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.comboBoxZone = new System.Windows.Forms.ComboBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.textServer = new System.Windows.Forms.TextBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnPCVals = new System.Windows.Forms.Button();
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeHour)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownTimeSec
            // 
            this.numericUpDownTimeSec.Location = new System.Drawing.Point(293, 57);
            this.numericUpDownTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownTimeSec.Name = "numericUpDownTimeSec";
            this.numericUpDownTimeSec.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeSec.TabIndex = 16;
            this.numericUpDownTimeSec.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(267, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = ":";
            // 
            // numericUpDownTimeMin
            // 
            this.numericUpDownTimeMin.Location = new System.Drawing.Point(197, 57);
            this.numericUpDownTimeMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownTimeMin.Name = "numericUpDownTimeMin";
            this.numericUpDownTimeMin.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeMin.TabIndex = 15;
            this.numericUpDownTimeMin.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // labelColon1
            // 
            this.labelColon1.AutoSize = true;
            this.labelColon1.Location = new System.Drawing.Point(171, 61);
            this.labelColon1.Name = "labelColon1";
            this.labelColon1.Size = new System.Drawing.Size(10, 13);
            this.labelColon1.TabIndex = 21;
            this.labelColon1.Text = ":";
            // 
            // numericUpDownTimeHour
            // 
            this.numericUpDownTimeHour.Location = new System.Drawing.Point(101, 57);
            this.numericUpDownTimeHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownTimeHour.Name = "numericUpDownTimeHour";
            this.numericUpDownTimeHour.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTimeHour.TabIndex = 14;
            this.numericUpDownTimeHour.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(101, 21);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(246, 20);
            this.datePicker.TabIndex = 13;
            this.datePicker.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // labelZone
            // 
            this.labelZone.AutoSize = true;
            this.labelZone.Location = new System.Drawing.Point(0, 97);
            this.labelZone.Name = "labelZone";
            this.labelZone.Size = new System.Drawing.Size(69, 13);
            this.labelZone.TabIndex = 20;
            this.labelZone.Tag = "DATETIME_ZONE";
            this.labelZone.Text = "Časová zóna";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(0, 61);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(25, 13);
            this.labelTime.TabIndex = 19;
            this.labelTime.Tag = "DATETIME_TIME";
            this.labelTime.Text = "Čas";
            // 
            // comboBoxZone
            // 
            this.comboBoxZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZone.FormattingEnabled = true;
            this.comboBoxZone.Location = new System.Drawing.Point(101, 93);
            this.comboBoxZone.Name = "comboBoxZone";
            this.comboBoxZone.Size = new System.Drawing.Size(246, 21);
            this.comboBoxZone.TabIndex = 17;
            this.comboBoxZone.SelectedIndexChanged += new System.EventHandler(this.comboBoxZone_SelectedIndexChanged);
            this.comboBoxZone.SelectedValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(0, 25);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(38, 13);
            this.labelDate.TabIndex = 18;
            this.labelDate.Tag = "DATETIME_DATE";
            this.labelDate.Text = "Datum";
            // 
            // textServer
            // 
            this.textServer.Enabled = false;
            this.textServer.Location = new System.Drawing.Point(3, 159);
            this.textServer.Name = "textServer";
            this.textServer.Size = new System.Drawing.Size(344, 20);
            this.textServer.TabIndex = 24;
            this.textServer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(3, 136);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(244, 17);
            this.checkBoxEnable.TabIndex = 23;
            this.checkBoxEnable.Tag = "NTP_ENABLE";
            this.checkBoxEnable.Text = "Synchronizovat čas s časovým serverem v síti";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(218, 13);
            this.label2.TabIndex = 25;
            this.label2.Tag = "WIZITEM_TIMESETTINGS_HEADER";
            this.label2.Text = "WIZITEM_TIMESETTINGS_HEADER";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnPCVals
            // 
            this.btnPCVals.Location = new System.Drawing.Point(3, 195);
            this.btnPCVals.Name = "btnPCVals";
            this.btnPCVals.Size = new System.Drawing.Size(96, 23);
            this.btnPCVals.TabIndex = 26;
            this.btnPCVals.Tag = "WIZITEM_TIMESETTINGS_SYNCPC";
            this.btnPCVals.Text = "Z PC";
            this.btnPCVals.UseVisualStyleBackColor = true;
            this.btnPCVals.Click += new System.EventHandler(this.btnPCVals_Click);
            // 
            // TimeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPCVals);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textServer);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.numericUpDownTimeSec);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTimeMin);
            this.Controls.Add(this.labelColon1);
            this.Controls.Add(this.numericUpDownTimeHour);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.labelZone);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.comboBoxZone);
            this.Controls.Add(this.labelDate);
            this.Name = "TimeSettings";
            this.Size = new System.Drawing.Size(361, 291);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion



        #region IWizardItem Members


        /// <summary>
        /// Explicit interface members forward to the control's own Show and Hide.
        /// </summary>
        void IWizardItem.Show()
        {
            this.Show();
        }

        void IWizardItem.Hide()
        {
            this.Hide();
        }

        #endregion
    }
}
