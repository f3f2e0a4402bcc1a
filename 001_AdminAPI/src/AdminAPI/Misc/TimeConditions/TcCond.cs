/*
 * A form view for editing one time condition, built on DbBasicView. InitializeComponent creates
 * and lays out the input controls, and Init ties them to data. Init registers the
 * DB_TIME_INTERVALS source through AddNeededPar and hands the returned value, together with every
 * input control except the hidden checkBoxOnHoliday, to one AssignTimeCondition added with
 * AddAssign.
 */
using System;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Misc.TimeConditions
{
	public class TcCond : Wrapper.DbBasicView
	{
		/// <summary>
		/// Stays null unless designer code creates a container, which is why Dispose checks it
		/// before use.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton radioButtonMonthRange;
		private System.Windows.Forms.GroupBox groupBoxBegin;
		private System.Windows.Forms.DateTimePicker dateTimePickerBeginTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerBeginDate;
		private System.Windows.Forms.GroupBox groupBoxMonthRange;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownMonthTo;
		private System.Windows.Forms.NumericUpDown numericUpDownMonthFrom;
		private System.Windows.Forms.Panel panelMonth;
		private System.Windows.Forms.RadioButton radioButtonEachMonth;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownDayTo;
		private System.Windows.Forms.CheckBox checkBoxDayRange;
		private System.Windows.Forms.NumericUpDown numericUpDownDayFrom;
		private System.Windows.Forms.DateTimePicker dateTimePickerTimeTo;
		private System.Windows.Forms.RadioButton radioButtonTimeRange;
		private System.Windows.Forms.DateTimePicker dateTimePickerTimeFrom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBoxTimeRange;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelTime;
		private System.Windows.Forms.RadioButton radioButtonWholeDay;
		private System.Windows.Forms.CheckBox checkBoxWeekDay7;
		private System.Windows.Forms.CheckBox checkBoxWeekDay6;
		private System.Windows.Forms.CheckBox checkBoxEnd;
		private System.Windows.Forms.CheckBox checkBoxWeekDay5;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
		private System.Windows.Forms.Panel panelDays;
		private System.Windows.Forms.RadioButton radioButtonInDays;
		private System.Windows.Forms.GroupBox groupBoxDays;
		private System.Windows.Forms.CheckBox checkBoxWeekDay4;
		private System.Windows.Forms.CheckBox checkBoxWeekDay3;
		private System.Windows.Forms.CheckBox checkBoxWeekDay2;
		private System.Windows.Forms.CheckBox checkBoxWeekDay1;
		private System.Windows.Forms.RadioButton radioButtonOnHoliday;
		private System.Windows.Forms.RadioButton radioButtonEachDay;
		private System.Windows.Forms.CheckBox checkBoxBegin;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		private System.Windows.Forms.GroupBox groupBoxEnd;
		private System.Windows.Forms.CheckBox checkBoxNegative;
		private System.Windows.Forms.CheckBox checkBoxOnHoliday;


		public TcCond()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// The returned int identifies the registered source. It is passed on so that
			// AssignTimeCondition works against the DB_TIME_INTERVALS rows filtered by Id and
			// CondId.
			int cPar = AddNeededPar("DB_TIME_INTERVALS", "", "", "Id=Par(Id) AND CondId=Par(CondId)", "");

			// The arguments are matched by position only, so their order must follow
			// AssignTimeCondition's parameter list. Swapping two controls of the same type would
			// still compile but would bind the wrong fields.
			AddAssign(new AssignTimeCondition(this, cPar, checkBoxWeekDay1, checkBoxWeekDay2, 
				checkBoxWeekDay3, checkBoxWeekDay4, checkBoxWeekDay5, checkBoxWeekDay6,
				checkBoxWeekDay7, checkBoxBegin, checkBoxEnd, checkBoxDayRange,
				radioButtonOnHoliday, radioButtonEachDay, radioButtonInDays, radioButtonEachMonth,
				radioButtonMonthRange, radioButtonWholeDay, radioButtonTimeRange,
				numericUpDownDayFrom, numericUpDownDayTo, numericUpDownMonthFrom, 
				numericUpDownMonthTo, dateTimePickerTimeFrom, dateTimePickerTimeTo,
				dateTimePickerBeginDate, dateTimePickerBeginTime, dateTimePickerEndDate, 
				dateTimePickerEndTime, checkBoxNegative));
		}

		protected override void Dispose( bool disposing )
		{
			// Owned components are freed only on an explicit Dispose call, not during
			// finalization.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Radio buttons that share a parent panel are mutually exclusive: EachDay, OnHoliday and
		/// InDays in panelDays; EachMonth and MonthRange in panelMonth; WholeDay and TimeRange in
		/// panelTime. The defaults are every month, whole day, months 1 to 12, days 1 to 31 with
		/// both day fields disabled, and times 00:00 to 23:59.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButtonMonthRange = new System.Windows.Forms.RadioButton();
			this.groupBoxBegin = new System.Windows.Forms.GroupBox();
			this.dateTimePickerBeginTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerBeginDate = new System.Windows.Forms.DateTimePicker();
			this.groupBoxMonthRange = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownMonthTo = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMonthFrom = new System.Windows.Forms.NumericUpDown();
			this.panelMonth = new System.Windows.Forms.Panel();
			this.radioButtonEachMonth = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownDayTo = new System.Windows.Forms.NumericUpDown();
			this.checkBoxDayRange = new System.Windows.Forms.CheckBox();
			this.numericUpDownDayFrom = new System.Windows.Forms.NumericUpDown();
			this.dateTimePickerTimeTo = new System.Windows.Forms.DateTimePicker();
			this.radioButtonTimeRange = new System.Windows.Forms.RadioButton();
			this.dateTimePickerTimeFrom = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxTimeRange = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panelTime = new System.Windows.Forms.Panel();
			this.radioButtonWholeDay = new System.Windows.Forms.RadioButton();
			this.checkBoxWeekDay7 = new System.Windows.Forms.CheckBox();
			this.checkBoxWeekDay6 = new System.Windows.Forms.CheckBox();
			this.checkBoxEnd = new System.Windows.Forms.CheckBox();
			this.checkBoxWeekDay5 = new System.Windows.Forms.CheckBox();
			this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
			this.panelDays = new System.Windows.Forms.Panel();
			this.checkBoxOnHoliday = new System.Windows.Forms.CheckBox();
			this.radioButtonInDays = new System.Windows.Forms.RadioButton();
			this.groupBoxDays = new System.Windows.Forms.GroupBox();
			this.checkBoxWeekDay4 = new System.Windows.Forms.CheckBox();
			this.checkBoxWeekDay3 = new System.Windows.Forms.CheckBox();
			this.checkBoxWeekDay2 = new System.Windows.Forms.CheckBox();
			this.checkBoxWeekDay1 = new System.Windows.Forms.CheckBox();
			this.radioButtonOnHoliday = new System.Windows.Forms.RadioButton();
			this.radioButtonEachDay = new System.Windows.Forms.RadioButton();
			this.checkBoxBegin = new System.Windows.Forms.CheckBox();
			this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
			this.groupBoxEnd = new System.Windows.Forms.GroupBox();
			this.checkBoxNegative = new System.Windows.Forms.CheckBox();
			this.groupBoxBegin.SuspendLayout();
			this.groupBoxMonthRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthFrom)).BeginInit();
			this.panelMonth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayFrom)).BeginInit();
			this.groupBoxTimeRange.SuspendLayout();
			this.panelTime.SuspendLayout();
			this.panelDays.SuspendLayout();
			this.groupBoxDays.SuspendLayout();
			this.groupBoxEnd.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonMonthRange
			// 
			this.radioButtonMonthRange.AutoSize = true;
			this.radioButtonMonthRange.Location = new System.Drawing.Point(12, 23);
			this.radioButtonMonthRange.Name = "radioButtonMonthRange";
			this.radioButtonMonthRange.Size = new System.Drawing.Size(79, 17);
			this.radioButtonMonthRange.TabIndex = 1;
			this.radioButtonMonthRange.Tag = "TC_IN_MONTHS";
			this.radioButtonMonthRange.Text = "v měsících";
			this.radioButtonMonthRange.UseVisualStyleBackColor = true;
			// 
			// groupBoxBegin
			// 
			this.groupBoxBegin.Controls.Add(this.dateTimePickerBeginTime);
			this.groupBoxBegin.Controls.Add(this.dateTimePickerBeginDate);
			this.groupBoxBegin.Location = new System.Drawing.Point(87, 336);
			this.groupBoxBegin.Name = "groupBoxBegin";
			this.groupBoxBegin.Size = new System.Drawing.Size(200, 63);
			this.groupBoxBegin.TabIndex = 14;
			this.groupBoxBegin.TabStop = false;
			this.groupBoxBegin.Text = " ";
			// 
			// dateTimePickerBeginTime
			// 
			this.dateTimePickerBeginTime.CustomFormat = "HH:mm";
			this.dateTimePickerBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerBeginTime.Location = new System.Drawing.Point(123, 25);
			this.dateTimePickerBeginTime.Name = "dateTimePickerBeginTime";
			this.dateTimePickerBeginTime.ShowUpDown = true;
			this.dateTimePickerBeginTime.Size = new System.Drawing.Size(57, 20);
			this.dateTimePickerBeginTime.TabIndex = 1;
			this.dateTimePickerBeginTime.Value = new System.DateTime(2008, 4, 17, 0, 0, 0, 0);
			// 
			// dateTimePickerBeginDate
			// 
			this.dateTimePickerBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerBeginDate.Location = new System.Drawing.Point(19, 25);
			this.dateTimePickerBeginDate.Name = "dateTimePickerBeginDate";
			this.dateTimePickerBeginDate.Size = new System.Drawing.Size(85, 20);
			this.dateTimePickerBeginDate.TabIndex = 0;
			// 
			// groupBoxMonthRange
			// 
			this.groupBoxMonthRange.Controls.Add(this.label3);
			this.groupBoxMonthRange.Controls.Add(this.label2);
			this.groupBoxMonthRange.Controls.Add(this.numericUpDownMonthTo);
			this.groupBoxMonthRange.Controls.Add(this.numericUpDownMonthFrom);
			this.groupBoxMonthRange.Location = new System.Drawing.Point(0, 25);
			this.groupBoxMonthRange.Name = "groupBoxMonthRange";
			this.groupBoxMonthRange.Size = new System.Drawing.Size(200, 63);
			this.groupBoxMonthRange.TabIndex = 2;
			this.groupBoxMonthRange.TabStop = false;
			this.groupBoxMonthRange.Text = " ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(106, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(19, 13);
			this.label3.TabIndex = 2;
			this.label3.Tag = "TC_TO";
			this.label3.Text = "do";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 13);
			this.label2.TabIndex = 0;
			this.label2.Tag = "TC_SINCE";
			this.label2.Text = "od";
			// 
			// numericUpDownMonthTo
			// 
			this.numericUpDownMonthTo.Location = new System.Drawing.Point(131, 28);
			this.numericUpDownMonthTo.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownMonthTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMonthTo.Name = "numericUpDownMonthTo";
			this.numericUpDownMonthTo.Size = new System.Drawing.Size(42, 20);
			this.numericUpDownMonthTo.TabIndex = 3;
            this.numericUpDownMonthTo.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
			// 
			// numericUpDownMonthFrom
			// 
			this.numericUpDownMonthFrom.Location = new System.Drawing.Point(58, 28);
			this.numericUpDownMonthFrom.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownMonthFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMonthFrom.Name = "numericUpDownMonthFrom";
			this.numericUpDownMonthFrom.Size = new System.Drawing.Size(42, 20);
			this.numericUpDownMonthFrom.TabIndex = 1;
            this.numericUpDownMonthFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// panelMonth
			// 
			this.panelMonth.Controls.Add(this.radioButtonMonthRange);
			this.panelMonth.Controls.Add(this.groupBoxMonthRange);
			this.panelMonth.Controls.Add(this.radioButtonEachMonth);
			this.panelMonth.Location = new System.Drawing.Point(317, 103);
			this.panelMonth.Name = "panelMonth";
			this.panelMonth.Size = new System.Drawing.Size(200, 88);
			this.panelMonth.TabIndex = 11;
			// 
			// radioButtonEachMonth
			// 
			this.radioButtonEachMonth.AutoSize = true;
			this.radioButtonEachMonth.Checked = true;
			this.radioButtonEachMonth.Location = new System.Drawing.Point(12, 0);
			this.radioButtonEachMonth.Name = "radioButtonEachMonth";
			this.radioButtonEachMonth.Size = new System.Drawing.Size(85, 17);
			this.radioButtonEachMonth.TabIndex = 0;
			this.radioButtonEachMonth.TabStop = true;
			this.radioButtonEachMonth.Tag = "TC_EACH_MONTH";
			this.radioButtonEachMonth.Text = "každý měsíc";
			this.radioButtonEachMonth.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(118, 198);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(19, 13);
			this.label1.TabIndex = 9;
			this.label1.Tag = "TC_TO";
			this.label1.Text = "do";
			// 
			// numericUpDownDayTo
			// 
			this.numericUpDownDayTo.Enabled = false;
			this.numericUpDownDayTo.Location = new System.Drawing.Point(143, 196);
			this.numericUpDownDayTo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownDayTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDayTo.Name = "numericUpDownDayTo";
			this.numericUpDownDayTo.Size = new System.Drawing.Size(45, 20);
			this.numericUpDownDayTo.TabIndex = 10;
            this.numericUpDownDayTo.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// checkBoxDayRange
			// 
			this.checkBoxDayRange.AutoSize = true;
			this.checkBoxDayRange.Location = new System.Drawing.Point(12, 197);
			this.checkBoxDayRange.Name = "checkBoxDayRange";
			this.checkBoxDayRange.Size = new System.Drawing.Size(38, 17);
			this.checkBoxDayRange.TabIndex = 7;
			this.checkBoxDayRange.Tag = "TC_SINCE";
			this.checkBoxDayRange.Text = "od";
			this.checkBoxDayRange.UseVisualStyleBackColor = true;
			// 
			// numericUpDownDayFrom
			// 
			this.numericUpDownDayFrom.Enabled = false;
			this.numericUpDownDayFrom.Location = new System.Drawing.Point(69, 196);
			this.numericUpDownDayFrom.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownDayFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDayFrom.Name = "numericUpDownDayFrom";
			this.numericUpDownDayFrom.Size = new System.Drawing.Size(43, 20);
			this.numericUpDownDayFrom.TabIndex = 8;
            this.numericUpDownDayFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// dateTimePickerTimeTo
			// 
			this.dateTimePickerTimeTo.CustomFormat = "HH:mm";
			this.dateTimePickerTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerTimeTo.Location = new System.Drawing.Point(132, 26);
			this.dateTimePickerTimeTo.Name = "dateTimePickerTimeTo";
			this.dateTimePickerTimeTo.ShowUpDown = true;
			this.dateTimePickerTimeTo.Size = new System.Drawing.Size(57, 20);
			this.dateTimePickerTimeTo.TabIndex = 3;
			this.dateTimePickerTimeTo.Value = new System.DateTime(2008, 4, 17, 23, 59, 0, 0);
			// 
			// radioButtonTimeRange
			// 
			this.radioButtonTimeRange.AutoSize = true;
			this.radioButtonTimeRange.Location = new System.Drawing.Point(12, 23);
			this.radioButtonTimeRange.Name = "radioButtonTimeRange";
			this.radioButtonTimeRange.Size = new System.Drawing.Size(57, 17);
			this.radioButtonTimeRange.TabIndex = 1;
			this.radioButtonTimeRange.Tag = "TC_IN_TIME";
			this.radioButtonTimeRange.Text = "v čase";
			this.radioButtonTimeRange.UseVisualStyleBackColor = true;
			// 
			// dateTimePickerTimeFrom
			// 
			this.dateTimePickerTimeFrom.CustomFormat = "HH:mm";
			this.dateTimePickerTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerTimeFrom.Location = new System.Drawing.Point(44, 26);
			this.dateTimePickerTimeFrom.Name = "dateTimePickerTimeFrom";
			this.dateTimePickerTimeFrom.ShowUpDown = true;
			this.dateTimePickerTimeFrom.Size = new System.Drawing.Size(57, 20);
			this.dateTimePickerTimeFrom.TabIndex = 1;
			this.dateTimePickerTimeFrom.Value = new System.DateTime(2008, 4, 17, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(107, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(19, 13);
			this.label4.TabIndex = 2;
			this.label4.Tag = "TC_TO";
			this.label4.Text = "do";
			// 
			// groupBoxTimeRange
			// 
			this.groupBoxTimeRange.Controls.Add(this.dateTimePickerTimeTo);
			this.groupBoxTimeRange.Controls.Add(this.dateTimePickerTimeFrom);
			this.groupBoxTimeRange.Controls.Add(this.label4);
			this.groupBoxTimeRange.Controls.Add(this.label5);
			this.groupBoxTimeRange.Location = new System.Drawing.Point(0, 25);
			this.groupBoxTimeRange.Name = "groupBoxTimeRange";
			this.groupBoxTimeRange.Size = new System.Drawing.Size(200, 63);
			this.groupBoxTimeRange.TabIndex = 2;
			this.groupBoxTimeRange.TabStop = false;
			this.groupBoxTimeRange.Text = " ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 13);
			this.label5.TabIndex = 0;
			this.label5.Tag = "TC_SINCE";
			this.label5.Text = "od";
			// 
			// panelTime
			// 
			this.panelTime.Controls.Add(this.radioButtonTimeRange);
			this.panelTime.Controls.Add(this.radioButtonWholeDay);
			this.panelTime.Controls.Add(this.groupBoxTimeRange);
			this.panelTime.Location = new System.Drawing.Point(317, 219);
			this.panelTime.Name = "panelTime";
			this.panelTime.Size = new System.Drawing.Size(200, 88);
			this.panelTime.TabIndex = 12;
			// 
			// radioButtonWholeDay
			// 
			this.radioButtonWholeDay.AutoSize = true;
			this.radioButtonWholeDay.Checked = true;
			this.radioButtonWholeDay.Location = new System.Drawing.Point(12, 0);
			this.radioButtonWholeDay.Name = "radioButtonWholeDay";
			this.radioButtonWholeDay.Size = new System.Drawing.Size(65, 17);
			this.radioButtonWholeDay.TabIndex = 0;
			this.radioButtonWholeDay.TabStop = true;
			this.radioButtonWholeDay.Tag = "TC_WHOLE_DAY";
			this.radioButtonWholeDay.Text = "celý den";
			this.radioButtonWholeDay.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay7
			// 
			this.checkBoxWeekDay7.AutoSize = true;
			this.checkBoxWeekDay7.Location = new System.Drawing.Point(12, 166);
			this.checkBoxWeekDay7.Name = "checkBoxWeekDay7";
			this.checkBoxWeekDay7.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay7.TabIndex = 6;
			this.checkBoxWeekDay7.Text = "7. den v týdnu";
			this.checkBoxWeekDay7.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay6
			// 
			this.checkBoxWeekDay6.AutoSize = true;
			this.checkBoxWeekDay6.Location = new System.Drawing.Point(12, 143);
			this.checkBoxWeekDay6.Name = "checkBoxWeekDay6";
			this.checkBoxWeekDay6.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay6.TabIndex = 5;
			this.checkBoxWeekDay6.Text = "6. den v týdnu";
			this.checkBoxWeekDay6.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnd
			// 
			this.checkBoxEnd.AutoSize = true;
			this.checkBoxEnd.Location = new System.Drawing.Point(329, 334);
			this.checkBoxEnd.Name = "checkBoxEnd";
			this.checkBoxEnd.Size = new System.Drawing.Size(56, 17);
			this.checkBoxEnd.TabIndex = 15;
			this.checkBoxEnd.Tag = "TC_ENDS";
			this.checkBoxEnd.Text = "konče";
			this.checkBoxEnd.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay5
			// 
			this.checkBoxWeekDay5.AutoSize = true;
			this.checkBoxWeekDay5.Location = new System.Drawing.Point(12, 120);
			this.checkBoxWeekDay5.Name = "checkBoxWeekDay5";
			this.checkBoxWeekDay5.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay5.TabIndex = 4;
			this.checkBoxWeekDay5.Text = "5. den v týdnu";
			this.checkBoxWeekDay5.UseVisualStyleBackColor = true;
			// 
			// dateTimePickerEndTime
			// 
			this.dateTimePickerEndTime.CustomFormat = "HH:mm";
			this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerEndTime.Location = new System.Drawing.Point(123, 26);
			this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
			this.dateTimePickerEndTime.ShowUpDown = true;
			this.dateTimePickerEndTime.Size = new System.Drawing.Size(57, 20);
			this.dateTimePickerEndTime.TabIndex = 1;
			this.dateTimePickerEndTime.Value = new System.DateTime(2008, 4, 17, 23, 59, 0, 0);
			// 
			// panelDays
			// 
			this.panelDays.Controls.Add(this.checkBoxOnHoliday);
			this.panelDays.Controls.Add(this.radioButtonInDays);
			this.panelDays.Controls.Add(this.groupBoxDays);
			this.panelDays.Controls.Add(this.radioButtonOnHoliday);
			this.panelDays.Controls.Add(this.radioButtonEachDay);
			this.panelDays.Location = new System.Drawing.Point(87, 29);
			this.panelDays.Name = "panelDays";
			this.panelDays.Size = new System.Drawing.Size(200, 278);
			this.panelDays.TabIndex = 10;
			// 
			// checkBoxOnHoliday
			// 
			this.checkBoxOnHoliday.AutoSize = true;
			this.checkBoxOnHoliday.Location = new System.Drawing.Point(90, 24);
			this.checkBoxOnHoliday.Name = "checkBoxOnHoliday";
			this.checkBoxOnHoliday.Size = new System.Drawing.Size(80, 17);
			this.checkBoxOnHoliday.TabIndex = 4;
			this.checkBoxOnHoliday.Text = "checkBox1";
			this.checkBoxOnHoliday.UseVisualStyleBackColor = true;
			this.checkBoxOnHoliday.Visible = false;
			// 
			// radioButtonInDays
			// 
			this.radioButtonInDays.AutoSize = true;
			this.radioButtonInDays.Location = new System.Drawing.Point(12, 45);
			this.radioButtonInDays.Name = "radioButtonInDays";
			this.radioButtonInDays.Size = new System.Drawing.Size(70, 17);
			this.radioButtonInDays.TabIndex = 2;
			this.radioButtonInDays.TabStop = true;
			this.radioButtonInDays.Tag = "TC_IN_DAYS";
			this.radioButtonInDays.Text = "ve dnech";
			this.radioButtonInDays.UseVisualStyleBackColor = true;
			// 
			// groupBoxDays
			// 
			this.groupBoxDays.Controls.Add(this.label1);
			this.groupBoxDays.Controls.Add(this.numericUpDownDayTo);
			this.groupBoxDays.Controls.Add(this.numericUpDownDayFrom);
			this.groupBoxDays.Controls.Add(this.checkBoxDayRange);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay7);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay6);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay5);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay4);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay3);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay2);
			this.groupBoxDays.Controls.Add(this.checkBoxWeekDay1);
			this.groupBoxDays.Location = new System.Drawing.Point(0, 47);
			this.groupBoxDays.Name = "groupBoxDays";
			this.groupBoxDays.Size = new System.Drawing.Size(200, 231);
			this.groupBoxDays.TabIndex = 3;
			this.groupBoxDays.TabStop = false;
			this.groupBoxDays.Text = " ";
			// 
			// checkBoxWeekDay4
			// 
			this.checkBoxWeekDay4.AutoSize = true;
			this.checkBoxWeekDay4.Location = new System.Drawing.Point(12, 97);
			this.checkBoxWeekDay4.Name = "checkBoxWeekDay4";
			this.checkBoxWeekDay4.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay4.TabIndex = 3;
			this.checkBoxWeekDay4.Text = "4. den v týdnu";
			this.checkBoxWeekDay4.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay3
			// 
			this.checkBoxWeekDay3.AutoSize = true;
			this.checkBoxWeekDay3.Location = new System.Drawing.Point(12, 74);
			this.checkBoxWeekDay3.Name = "checkBoxWeekDay3";
			this.checkBoxWeekDay3.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay3.TabIndex = 2;
			this.checkBoxWeekDay3.Text = "3. den v týdnu";
			this.checkBoxWeekDay3.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay2
			// 
			this.checkBoxWeekDay2.AutoSize = true;
			this.checkBoxWeekDay2.Location = new System.Drawing.Point(12, 51);
			this.checkBoxWeekDay2.Name = "checkBoxWeekDay2";
			this.checkBoxWeekDay2.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay2.TabIndex = 1;
			this.checkBoxWeekDay2.Text = "2. den v týdnu";
			this.checkBoxWeekDay2.UseVisualStyleBackColor = true;
			// 
			// checkBoxWeekDay1
			// 
			this.checkBoxWeekDay1.AutoSize = true;
			this.checkBoxWeekDay1.Location = new System.Drawing.Point(12, 28);
			this.checkBoxWeekDay1.Name = "checkBoxWeekDay1";
			this.checkBoxWeekDay1.Size = new System.Drawing.Size(94, 17);
			this.checkBoxWeekDay1.TabIndex = 0;
			this.checkBoxWeekDay1.Text = "1. den v týdnu";
			this.checkBoxWeekDay1.UseVisualStyleBackColor = true;
			// 
			// radioButtonOnHoliday
			// 
			this.radioButtonOnHoliday.AutoSize = true;
			this.radioButtonOnHoliday.Location = new System.Drawing.Point(12, 23);
			this.radioButtonOnHoliday.Name = "radioButtonOnHoliday";
			this.radioButtonOnHoliday.Size = new System.Drawing.Size(72, 17);
			this.radioButtonOnHoliday.TabIndex = 1;
			this.radioButtonOnHoliday.TabStop = true;
			this.radioButtonOnHoliday.Tag = "TC_WDAY_H";
			this.radioButtonOnHoliday.Text = "ve svátek";
			this.radioButtonOnHoliday.UseVisualStyleBackColor = true;
			// 
			// radioButtonEachDay
			// 
			this.radioButtonEachDay.AutoSize = true;
			this.radioButtonEachDay.Location = new System.Drawing.Point(12, 0);
			this.radioButtonEachDay.Name = "radioButtonEachDay";
			this.radioButtonEachDay.Size = new System.Drawing.Size(74, 17);
			this.radioButtonEachDay.TabIndex = 0;
			this.radioButtonEachDay.TabStop = true;
			this.radioButtonEachDay.Tag = "TC_EACH_DAY";
			this.radioButtonEachDay.Text = "každý den";
			this.radioButtonEachDay.UseVisualStyleBackColor = true;
			// 
			// checkBoxBegin
			// 
			this.checkBoxBegin.AutoSize = true;
			this.checkBoxBegin.Location = new System.Drawing.Point(99, 334);
			this.checkBoxBegin.Name = "checkBoxBegin";
			this.checkBoxBegin.Size = new System.Drawing.Size(68, 17);
			this.checkBoxBegin.TabIndex = 13;
			this.checkBoxBegin.Tag = "TC_BEGINS";
			this.checkBoxBegin.Text = "počínaje";
			this.checkBoxBegin.UseVisualStyleBackColor = true;
			// 
			// dateTimePickerEndDate
			// 
			this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerEndDate.Location = new System.Drawing.Point(19, 26);
			this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
			this.dateTimePickerEndDate.Size = new System.Drawing.Size(85, 20);
			this.dateTimePickerEndDate.TabIndex = 0;
			// 
			// groupBoxEnd
			// 
			this.groupBoxEnd.Controls.Add(this.dateTimePickerEndTime);
			this.groupBoxEnd.Controls.Add(this.dateTimePickerEndDate);
			this.groupBoxEnd.Location = new System.Drawing.Point(317, 335);
			this.groupBoxEnd.Name = "groupBoxEnd";
			this.groupBoxEnd.Size = new System.Drawing.Size(200, 63);
			this.groupBoxEnd.TabIndex = 16;
			this.groupBoxEnd.TabStop = false;
			this.groupBoxEnd.Text = " ";
			// 
			// checkBoxNegative
			// 
			this.checkBoxNegative.AutoSize = true;
			this.checkBoxNegative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxNegative.ForeColor = System.Drawing.Color.Red;
			this.checkBoxNegative.Location = new System.Drawing.Point(361, 29);
			this.checkBoxNegative.Name = "checkBoxNegative";
			this.checkBoxNegative.Size = new System.Drawing.Size(127, 20);
			this.checkBoxNegative.TabIndex = 17;
			this.checkBoxNegative.Tag = "TC_IS_NEGATIVE";
			this.checkBoxNegative.Text = "Opak intervalu";
			this.checkBoxNegative.UseVisualStyleBackColor = true;
			// 
			// TcCond
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxBegin);
			this.Controls.Add(this.groupBoxBegin);
			this.Controls.Add(this.panelMonth);
			this.Controls.Add(this.panelTime);
			this.Controls.Add(this.checkBoxEnd);
			this.Controls.Add(this.panelDays);
			this.Controls.Add(this.groupBoxEnd);
			this.Controls.Add(this.checkBoxNegative);
			this.Name = "TcCond";
			this.groupBoxBegin.ResumeLayout(false);
			this.groupBoxMonthRange.ResumeLayout(false);
			this.groupBoxMonthRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthFrom)).EndInit();
			this.panelMonth.ResumeLayout(false);
			this.panelMonth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayFrom)).EndInit();
			this.groupBoxTimeRange.ResumeLayout(false);
			this.groupBoxTimeRange.PerformLayout();
			this.panelTime.ResumeLayout(false);
			this.panelTime.PerformLayout();
			this.panelDays.ResumeLayout(false);
			this.panelDays.PerformLayout();
			this.groupBoxDays.ResumeLayout(false);
			this.groupBoxDays.PerformLayout();
			this.groupBoxEnd.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
