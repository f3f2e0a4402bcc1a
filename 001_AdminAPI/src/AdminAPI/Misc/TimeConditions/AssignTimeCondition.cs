/*
 * Binds a set of WinForms controls for a time condition (weekday boxes, holiday/all-days/day-range
 * choice, day-of-month and month ranges, a time-of-day window, optional begin and end moments, and
 * a negative flag) to the time-validity columns of one data row. The constructor registers those
 * columns with the base class through AddPar and maps the seven weekday boxes onto Sunday-first
 * column names, shifted by a first-weekday offset. SetData unhooks every handler, copies the first
 * row matched by the view's RowFilter into the controls, then rehooks the handlers and enables the
 * object. After that, each handler builds name/value Pairs and SaveValue writes them into that
 * same first row. The range handlers keep "from" no later than "to" by pulling the other bound
 * along in the stored data.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.Misc.TimeConditions
{
internal class AssignTimeCondition : Wrapper.DbAssignCommon
{
	/// <summary>
	/// Column name and boxed value to be written into the bound row by SaveValue.
	/// </summary>
	class Pair
	{		
		public string name;
		public object value;
		public Pair(string name, object value)
			{
				this.name = name;
				this.value = value;
			}
	}
	/// <summary>
	/// Weekday column names in Sunday-first order; index 0 is Sunday, and the weekday boxes index
	/// into it with (m_FirstWeekDay + k) % 7.
	/// </summary>
	private string[] m_TimeValidities = {"Time_Validity_ON_SUNDAY", "Time_Validity_ON_MONDAY", "Time_Validity_ON_TUESDAY", 
										 "Time_Validity_ON_WEDNESDAY", "Time_Validity_ON_THURSDAY", "Time_Validity_ON_FRIDAY", 
										 "Time_Validity_ON_SATURDAY"};
	/// <summary>
	/// Handle returned by AddPar; every read and write fetches the bound DataView again through
	/// GetPar with it.
	/// </summary>
	private int m_Param;

	private CheckBox cbWeekDay1, cbWeekDay2, cbWeekDay3, cbWeekDay4, cbWeekDay5, cbWeekDay6, cbWeekDay7, 
		cbBegin, cbEnd, cbDayRange, cbNegative;
	private RadioButton rdOnHoliday, rdAllDays, rdDayRange, rdAllMonths, rdMonthRange, rdWholeDay, rdInTime;
	private NumericUpDown numDayFrom, numDayTo, numMonthFrom, numMonthTo;
	private DateTimePicker pickTimeFrom, pickTimeTo, pickBeginDate, pickBeginTime, pickEndDate, pickEndTime;
	/// <summary>
	/// Offset applied when mapping weekday boxes to columns; for example, if it is 1, cbWeekDay1
	/// maps to index 1 (ON_MONDAY) and cbWeekDay7 maps to (1 + 6) % 7 = 0 (ON_SUNDAY).
	/// </summary>
	int m_FirstWeekDay;

	/// <summary>
	/// Keeps references to caller-owned controls, registers the row columns, computes the weekday
	/// mapping, and subscribes to language changes; handlers are not hooked here but in SetData
	/// through SetEvents.
	/// </summary>
	public AssignTimeCondition(Wrapper.DbBasicView view, int par, CheckBox onSunday, CheckBox onMonday, 
		CheckBox onTuesday, CheckBox onWednesday, CheckBox onThursday, CheckBox onFriday, CheckBox onSaturday,
		CheckBox begin, CheckBox end, CheckBox cdayRange, RadioButton onHoliday, RadioButton allDays, RadioButton rdayRange,
		RadioButton allMonths, RadioButton monthRange, RadioButton wholeDay, RadioButton inTime, NumericUpDown dayFrom, 
		NumericUpDown dayTo, NumericUpDown monthFrom, NumericUpDown monthTo, DateTimePicker timeFrom, DateTimePicker timeTo,
		DateTimePicker beginDate, DateTimePicker beginTime, DateTimePicker endDate, DateTimePicker endTime, CheckBox negativeValidity):base(view)
	{
		cbWeekDay1 = onSunday;
		cbWeekDay2 = onMonday;
		cbWeekDay3 = onTuesday;
		cbWeekDay4 = onWednesday;
		cbWeekDay5 = onThursday;
		cbWeekDay6 = onFriday;
		cbWeekDay7 = onSaturday;
		cbBegin = begin;
		cbEnd = end;
		cbDayRange = cdayRange;
		cbNegative = negativeValidity;
		rdOnHoliday = onHoliday;
		rdAllDays = allDays;
		rdDayRange = rdayRange;
		rdAllMonths = allMonths;
		rdMonthRange = monthRange;
		rdWholeDay = wholeDay;
		rdInTime = inTime;
		numDayFrom = dayFrom;
		numDayTo = dayTo;
		numMonthFrom =monthFrom;
		numMonthTo = monthTo;
		pickTimeFrom = timeFrom;
		pickTimeTo = timeTo;
		pickBeginDate = beginDate;
		pickBeginTime = beginTime;
		pickEndDate = endDate;
		pickEndTime = endTime;
		// Declares the boolean validity flags and the decimal range and begin/end components that
		// SetData reads and the handlers write by the same names.
		m_Param = AddPar(par, true, 
			new Wrapper.DbAssignColumn("Time_Validity_ON_SUNDAY", typeof(System.Boolean)),						   
			new Wrapper.DbAssignColumn("Time_Validity_ON_MONDAY", typeof(System.Boolean)),						   
			new Wrapper.DbAssignColumn("Time_Validity_ON_TUESDAY", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_ON_WEDNESDAY", typeof(System.Boolean)),					   									
			new Wrapper.DbAssignColumn("Time_Validity_ON_THURSDAY", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_ON_FRIDAY", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_ON_SATURDAY", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_ON_HOLIDAY", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_BEGIN", typeof(System.Boolean)),							   									
			new Wrapper.DbAssignColumn("Time_Validity_END", typeof(System.Boolean)),							   									
			new Wrapper.DbAssignColumn("Time_Validity_MONTH_RANGE", typeof(System.Boolean)),						   									
			new Wrapper.DbAssignColumn("Time_Validity_DAY_RANGE", typeof(System.Boolean)),										
			new Wrapper.DbAssignColumn("Time_Validity_TIME_RANGE", typeof(System.Boolean)),
			new Wrapper.DbAssignColumn("Time_Validity_NEGATIVE", typeof(System.Boolean)),										
			new Wrapper.DbAssignColumn("Time_Range_MonthFrom", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_MonthTo", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_DayFrom", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_DayTo", typeof(System.Decimal)),
			new Wrapper.DbAssignColumn("Time_Range_HourFrom", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_HourTo", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_MinuteFrom", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Range_MinuteTo", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_Begin_Year", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_Begin_Month", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_Begin_Day", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_Begin_Hour", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_Begin_Minute", typeof(System.Decimal)),							   									
			new Wrapper.DbAssignColumn("Time_End_Year", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_End_Month", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_End_Day", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_End_Hour", typeof(System.Decimal)),								   									
			new Wrapper.DbAssignColumn("Time_End_Minute", typeof(Decimal)));
		// Stays disabled until SetData has loaded a row; rdDays_CheckedChanged checks this flag
		// and writes nothing while it is false.
		Enabled = false;
		m_FirstWeekDay = TcIntervalHelper.GetFirstWeekDay();
		// Each box's Tag carries the same modulo-7 index that cbDay_CheckedChanged and SetData use
		// for the column, so the label key and the stored weekday stay aligned.
		cbWeekDay1.Tag = string.Format("TC_IN_WDAY_{0}", m_FirstWeekDay % 7);
		cbWeekDay2.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 1) % 7);
		cbWeekDay3.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 2) % 7);
		cbWeekDay4.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 3) % 7);
		cbWeekDay5.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 4) % 7);
		cbWeekDay6.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 5) % 7);
		cbWeekDay7.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 6) % 7);
        // Subscribes to a static event, so this object stays referenced by it for as long as the
        // subscription lasts.
        CommonUtils.National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
	}

    /// <summary>
    /// Recomputes the weekday offset, reloads the controls under the new mapping, then refreshes
    /// the weekday tags and captions.
    /// </summary>
    void National_OnLanguageChanged(string lang_id)
    {
        m_FirstWeekDay = TcIntervalHelper.GetFirstWeekDay();
        try
        {
            // Passing null skips the Deleted check, so this is a plain reload; any exception
            // during the reload, such as one from an unexpected row value, is swallowed so that
            // the retagging below still runs.
            SetData(null);
        }
        catch
        {
        }
        // The tags must be rebuilt with the new offset so that each box keeps showing the weekday
        // whose column it now controls.
        cbWeekDay1.Tag = string.Format("TC_IN_WDAY_{0}", m_FirstWeekDay % 7);
        cbWeekDay2.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 1) % 7);
        cbWeekDay3.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 2) % 7);
        cbWeekDay4.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 3) % 7);
        cbWeekDay5.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 4) % 7);
        cbWeekDay6.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 5) % 7);
        cbWeekDay7.Tag = string.Format("TC_IN_WDAY_{0}", (m_FirstWeekDay + 6) % 7);
        // Applies the texts for each weekday box from its Tag.
        CommonUtils.National.SetTexts(cbWeekDay1);
        CommonUtils.National.SetTexts(cbWeekDay2);
        CommonUtils.National.SetTexts(cbWeekDay3);
        CommonUtils.National.SetTexts(cbWeekDay4);
        CommonUtils.National.SetTexts(cbWeekDay5);
        CommonUtils.National.SetTexts(cbWeekDay6);
        CommonUtils.National.SetTexts(cbWeekDay7);
    }

	/// <summary>
	/// Hooks every control handler; SetData calls this only after the controls are loaded, and
	/// calling it twice without DisposeEvents would attach each handler twice.
	/// </summary>
	public override void SetEvents()
    {
        numDayTo.ValueChanged += new EventHandler(numDay_ValueChanged);		
		numDayFrom.ValueChanged += new EventHandler(numDay_ValueChanged);
				
        rdOnHoliday.CheckedChanged += new EventHandler(rdDays_CheckedChanged);
		rdAllDays.CheckedChanged += new EventHandler(rdDays_CheckedChanged);
		rdDayRange.CheckedChanged += new EventHandler(rdDays_CheckedChanged);
		cbDayRange.CheckedChanged += new EventHandler(cbDayRange_CheckedChanged);

		cbWeekDay1.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay2.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay3.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay4.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay5.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay6.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		cbWeekDay7.CheckedChanged += new EventHandler(cbDay_CheckedChanged);
		
		rdMonthRange.CheckedChanged += new EventHandler(Months_CheckedChanged);
		rdAllMonths.CheckedChanged += new EventHandler(Months_CheckedChanged);
		numMonthFrom.ValueChanged += new EventHandler(numMonth_ValueChanged);
		numMonthTo.ValueChanged += new EventHandler(numMonth_ValueChanged);
				
		rdInTime.CheckedChanged += new EventHandler(Time_CheckedChanged);
		rdWholeDay.CheckedChanged += new EventHandler(Time_CheckedChanged);
		pickTimeFrom.ValueChanged += new EventHandler(pickTime_ValueChanged);
		pickTimeTo.ValueChanged += new EventHandler(pickTime_ValueChanged);

		cbBegin.CheckedChanged += new EventHandler(cbBeginEnd_CheckedChanged);
		cbEnd.CheckedChanged += new EventHandler(cbBeginEnd_CheckedChanged);
		pickBeginDate.ValueChanged += new EventHandler(pickBeginEnd_ValueChanged); 
		pickBeginTime.ValueChanged += new EventHandler(pickBeginEnd_ValueChanged);
		pickEndDate.ValueChanged += new EventHandler(pickBeginEnd_ValueChanged);
		pickEndTime.ValueChanged += new EventHandler(pickBeginEnd_ValueChanged);

		cbNegative.CheckedChanged += new EventHandler(cbNegative_CheckedChanged);
		
	}
	/// <summary>
	/// Unhooks the same handlers; removing a newly created delegate works because delegates compare
	/// equal by target and method.
	/// </summary>
	public override void DisposeEvents()    
	{
		numDayTo.ValueChanged -= new EventHandler(numDay_ValueChanged);		
		numDayFrom.ValueChanged -= new EventHandler(numDay_ValueChanged);
		
		rdOnHoliday.CheckedChanged -= new EventHandler(rdDays_CheckedChanged);
		rdAllDays.CheckedChanged -= new EventHandler(rdDays_CheckedChanged);
		rdDayRange.CheckedChanged -= new EventHandler(rdDays_CheckedChanged);
		cbDayRange.CheckedChanged -= new EventHandler(cbDayRange_CheckedChanged);

		cbWeekDay1.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay2.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay3.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay4.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay5.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay6.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		cbWeekDay7.CheckedChanged -= new EventHandler(cbDay_CheckedChanged);
		
		rdMonthRange.CheckedChanged -= new EventHandler(Months_CheckedChanged);
		rdAllMonths.CheckedChanged -= new EventHandler(Months_CheckedChanged);
		numMonthFrom.ValueChanged -= new EventHandler(numMonth_ValueChanged);
		numMonthTo.ValueChanged -= new EventHandler(numMonth_ValueChanged);
		
		rdInTime.CheckedChanged -= new EventHandler(Time_CheckedChanged);
		rdWholeDay.CheckedChanged -= new EventHandler(Time_CheckedChanged);
		pickTimeFrom.ValueChanged -= new EventHandler(pickTime_ValueChanged);
		pickTimeTo.ValueChanged -= new EventHandler(pickTime_ValueChanged);

		cbBegin.CheckedChanged -= new EventHandler(cbBeginEnd_CheckedChanged);
		cbEnd.CheckedChanged -= new EventHandler(cbBeginEnd_CheckedChanged);
		pickBeginDate.ValueChanged -= new EventHandler(pickBeginEnd_ValueChanged);
		pickBeginTime.ValueChanged -= new EventHandler(pickBeginEnd_ValueChanged);
		pickEndDate.ValueChanged -= new EventHandler(pickBeginEnd_ValueChanged);
		pickEndTime.ValueChanged -= new EventHandler(pickBeginEnd_ValueChanged);

		cbNegative.CheckedChanged -= new EventHandler(cbNegative_CheckedChanged);
	}

	/// <summary>
	/// Stores whether the time window applies and, whichever radio is selected, resets the stored
	/// window to 0:00 through 23:59; only the picker enablement follows the selection, and the
	/// picker values are left unchanged.
	/// </summary>
	private void Time_CheckedChanged(object sender, EventArgs e)
	{
		Pair[] values = new Pair[]{
									  new Pair("Time_Validity_TIME_RANGE", rdInTime.Checked),
									  new Pair("Time_Range_HourFrom", rdInTime.Checked ? 0  : 0 ),
									  new Pair("Time_Range_HourTo", rdInTime.Checked ?  23 : 23 ),
									  new Pair("Time_Range_MinuteFrom", rdInTime.Checked ? 0  : 0),
									  new Pair("Time_Range_MinuteTo", rdInTime.Checked ?  59 : 59)
								  };
		pickTimeFrom.Enabled = rdInTime.Checked;
		pickTimeTo.Enabled = rdInTime.Checked;
		SaveValue(values);
	}
	/// <summary>
	/// Writes only hour and minute, so seconds on the pickers are dropped.
	/// </summary>
	private void pickTime_ValueChanged(object sender, EventArgs e)
	{
		// Picker changes are ignored unless the time-window mode is selected.
		if(!rdInTime.Checked) return;
		Pair[] values = null;
		// Comparison uses TimeOfDay only, because SetData puts the two pickers on different dates
		// (1 January and 31 December).
		if(sender == pickTimeFrom)
			{
				if(pickTimeFrom.Value.TimeOfDay <= pickTimeTo.Value.TimeOfDay)
					{
						values = new Pair[]{
											   new Pair("Time_Range_HourFrom",  pickTimeFrom.Value.Hour),
											   new Pair("Time_Range_MinuteFrom", pickTimeFrom.Value.Minute)
										   };
							
					}
				else
					{
						// From was moved past To: the stored To is set equal to From. For example,
						// From 10:15 with To 08:00 stores 10:15 for both; the To picker itself is
						// not moved.
						values = new Pair[]{
											   new Pair("Time_Range_HourFrom",  pickTimeFrom.Value.Hour),
											   new Pair("Time_Range_MinuteFrom", pickTimeFrom.Value.Minute),
											   new Pair("Time_Range_HourTo",  pickTimeFrom.Value.Hour),
											   new Pair("Time_Range_MinuteTo", pickTimeFrom.Value.Minute)
										   };
				
					}
			}
		// Mirror case: a To earlier than From stores the To value for both bounds.
		if(sender == pickTimeTo)
			{
				if(pickTimeTo.Value.TimeOfDay >= pickTimeFrom.Value.TimeOfDay)
					{
						values = new Pair[]{
											   new Pair("Time_Range_HourTo", pickTimeTo.Value.Hour),
											   new Pair("Time_Range_MinuteTo", pickTimeTo.Value.Minute)
										   };
							
					}
				else
					{
						values = new Pair[]{
											   new Pair("Time_Range_HourTo", pickTimeTo.Value.Hour),
											   new Pair("Time_Range_MinuteTo", pickTimeTo.Value.Minute),
											   new Pair("Time_Range_HourFrom", pickTimeTo.Value.Hour),
											   new Pair("Time_Range_MinuteFrom", pickTimeTo.Value.Minute)
										   };
						
					}
			}
		if(values !=  null)
			SaveValue(values);
	}
	/// <summary>
	/// Stores whether the month range applies and resets the stored range to months 1 through 12 in
	/// either case, while enabling the month inputs only for the range mode.
	/// </summary>
	private void Months_CheckedChanged(object sender, EventArgs e)
	{
		Pair[] values = new Pair[]{new Pair("Time_Validity_MONTH_RANGE", rdMonthRange.Checked),
									  new Pair("Time_Range_MonthFrom", rdMonthRange.Checked ? 1 : 1),
									  new Pair("Time_Range_MonthTo", rdMonthRange.Checked ? 12 : 12)
								  };
		numMonthFrom.Enabled = rdMonthRange.Checked;
		numMonthTo.Enabled = rdMonthRange.Checked;
		SaveValue(values);
	}
	/// <summary>
	/// Only the month-range mode writes; out-of-order input collapses to a single month. For
	/// example, From 5 with To 3 becomes 5–5 when From moved, or 3–3 when To moved.
	/// </summary>
	private void numMonth_ValueChanged(object sender, EventArgs e)
	{
		if(!rdMonthRange.Checked) return;
		Pair[] values = null;
		if(sender == numMonthFrom)
			{
				if(numMonthFrom.Value <= numMonthTo.Value)
					{
						values = new Pair[]{
											   new Pair("Time_Range_MonthFrom", numMonthFrom.Value)
										   };
					}
				else
					{
						values = new Pair[]{
											   new Pair("Time_Range_MonthFrom", numMonthFrom.Value),
											   new Pair("Time_Range_MonthTo", numMonthFrom.Value)
										   };
					}
			}
		if(sender == numMonthTo)
			{
				if(numMonthTo.Value >= numMonthFrom.Value)
					{
						values = new Pair[]{
											   new Pair("Time_Range_MonthTo", numMonthTo.Value)
										   };
					}
				else
					{
						values = new Pair[]{
											   new Pair("Time_Range_MonthTo", numMonthTo.Value),
											   new Pair("Time_Range_MonthFrom", numMonthTo.Value)
										   };
					}
			}
		if(values != null)
			SaveValue(values);
	}

	/// <summary>
	/// Same collapse rule as the month handler, applied to day-of-month and gated by the day-range
	/// checkbox instead of a radio.
	/// </summary>
	private void numDay_ValueChanged(object sender, EventArgs e)
	{
		if(!cbDayRange.Checked) return;
		Pair[] values = null;
		if(sender == numDayFrom)
			{
				if(numDayFrom.Value <= numDayTo.Value)
					{
						values = new Pair[]{
											   new Pair("Time_Range_DayFrom", numDayFrom.Value)
										   };
					}
				else
					{
						values = new Pair[]{
											   new Pair("Time_Range_DayFrom", numDayFrom.Value),
											   new Pair("Time_Range_DayTo", numDayFrom.Value)
										   };
					}
			}
		if(sender == numDayTo)
			{
				if(numDayTo.Value >= numDayFrom.Value)
					{
						values = new Pair[]{
											   new Pair("Time_Range_DayTo", numDayTo.Value)
										   };
					}
				else
					{
						values = new Pair[]{
											   new Pair("Time_Range_DayTo", numDayTo.Value),
											   new Pair("Time_Range_DayFrom", numDayTo.Value)
										   };
					}
			}
		if(values != null)
			SaveValue(values);
	}
	/// <summary>
	/// Writes only the single weekday column mapped to the sender, through the offset mapping, and
	/// only while the day-range mode is selected.
	/// </summary>
	private void cbDay_CheckedChanged(object sender, EventArgs e)
	{
		if(!rdDayRange.Checked) return;
		if(sender == cbWeekDay1)
			{
				// With an offset of 1, this box writes m_TimeValidities[1], the Monday column.
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[m_FirstWeekDay % 7], cbWeekDay1.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay2)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 1) % 7], cbWeekDay2.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay3)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 2) % 7], cbWeekDay3.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay4)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 3) % 7], cbWeekDay4.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay5)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 4) % 7], cbWeekDay5.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay6)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 5) % 7], cbWeekDay6.Checked)};
				SaveValue(values);
			}
		if(sender == cbWeekDay7)
			{
				Pair[] values = new Pair[]{new Pair(m_TimeValidities[(m_FirstWeekDay + 6) % 7], cbWeekDay7.Checked)};
				SaveValue(values);
			}
	}
	/// <summary>
	/// Stores the day-of-month flag and resets the stored range to 1 through 31 whether the box is
	/// being checked or cleared; the numeric inputs are not updated here.
	/// </summary>
	private void cbDayRange_CheckedChanged(object sender, EventArgs e)
	{
		Pair[] values = new Pair[]{new Pair("Time_Validity_DAY_RANGE", cbDayRange.Checked),
									  new Pair("Time_Range_DayFrom", cbDayRange.Checked ? 1 : 1),
									  new Pair("Time_Range_DayTo", cbDayRange.Checked ? 31 : 31)
								  };
		SaveValue(values);
	}
	/// <summary>
	/// Rewrites the day-selection columns whenever one of the three day-mode radios changes.
	/// </summary>
	private void rdDays_CheckedChanged(object sender, EventArgs e)
	{
		// Ignores changes made before the first successful load.
		if(!Enabled) return;
		// Selecting day range turns all seven weekday columns on; any other mode turns them all
		// off. DAY_RANGE is always cleared here, so it has to be checked again explicitly.
		Pair[] values = new Pair[]{
									  new Pair("Time_Validity_ON_HOLIDAY", rdOnHoliday.Checked),
									  new Pair("Time_Validity_ON_SUNDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_MONDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_TUESDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_WEDNESDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_THURSDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_FRIDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_ON_SATURDAY", rdDayRange.Checked),
									  new Pair("Time_Validity_DAY_RANGE", false)
								  };
		SaveValue(values);
		// Holiday mode does not allow month ranges or negation.
		rdAllMonths.Enabled = rdMonthRange.Enabled = cbNegative.Enabled = !rdOnHoliday.Checked;
		// These assignments raise Months_CheckedChanged and cbNegative_CheckedChanged when they
		// change state, and those handlers store MONTH_RANGE and NEGATIVE as false.
		if(rdOnHoliday.Checked)
			{
				rdAllMonths.Checked = true;
				cbNegative.Checked = false;
			}
	}

	/// <summary>
	/// Keeps the optional begin moment no later than the end moment, comparing full date-plus-time
	/// values built from the separate date and time pickers.
	/// </summary>
	private void pickBeginEnd_ValueChanged(object sender, EventArgs e)
	{
		Pair[] values = null;
		// An unchecked begin counts as DateTime tick 0, the earliest possible value.
		DateTime beginDateTime = cbBegin.Checked ? pickBeginDate.Value.Date + pickBeginTime.Value.TimeOfDay : new DateTime(0);
		// An unchecked end counts as midnight on 31 December 9999, so the clamping branch for
		// begin is reached only when the end is enabled or the begin lies past that midnight.
		DateTime endDateTime = cbEnd.Checked ? pickEndDate.Value.Date + pickEndTime.Value.TimeOfDay : new DateTime(9999,12,31);
		if(sender == pickBeginDate || sender == pickBeginTime)
			{
				// Begin pickers have no effect on the data while the Begin box is cleared.
				if(!cbBegin.Checked) return;
				if(beginDateTime <= endDateTime)
					{
						values = new Pair[]{
											   new Pair("Time_Begin_Year", beginDateTime.Year),
											   new Pair("Time_Begin_Month", beginDateTime.Month),
											   new Pair("Time_Begin_Day", beginDateTime.Day),
											   new Pair("Time_Begin_Hour", beginDateTime.Hour),
											   new Pair("Time_Begin_Minute", beginDateTime.Minute)
										   };
					}
				else
					{
						// Moves both end pickers to the begin moment; these assignments can raise
						// pickBeginEnd_ValueChanged again with an end picker as sender, which also
						// stores the end value.
						pickEndTime.Value = pickEndDate.Value = pickBeginDate.Value.Date + pickBeginTime.Value.TimeOfDay;
						// pickEndDate now holds the full begin date and time, so it serves as the
						// new end.
						endDateTime = pickEndDate.Value;						
						values = new Pair[]{
											   new Pair("Time_Begin_Year", beginDateTime.Year),
											   new Pair("Time_Begin_Month", beginDateTime.Month),
											   new Pair("Time_Begin_Day", beginDateTime.Day),
											   new Pair("Time_Begin_Hour", beginDateTime.Hour),
											   new Pair("Time_Begin_Minute", beginDateTime.Minute),
											   new Pair("Time_End_Year", endDateTime.Year),
											   new Pair("Time_End_Month", endDateTime.Month),
											   new Pair("Time_End_Day", endDateTime.Day),
											   new Pair("Time_End_Hour", endDateTime.Hour),
											   new Pair("Time_End_Minute", endDateTime.Minute),
										   };
					}
			}
		// Mirror case for the end pickers: an end earlier than begin drags the begin pickers and
		// the stored begin back to the end moment.
		if(sender == pickEndDate || sender == pickEndTime)
			{
				if(!cbEnd.Checked) return;
				if(endDateTime >= beginDateTime)
					{
						values = new Pair[]{
											   new Pair("Time_End_Year", endDateTime.Year),
											   new Pair("Time_End_Month", endDateTime.Month),
											   new Pair("Time_End_Day", endDateTime.Day),
											   new Pair("Time_End_Hour", endDateTime.Hour),
											   new Pair("Time_End_Minute", endDateTime.Minute)
										   };
					}
				else
					{
						// The assignments can re-enter this handler with a begin picker as sender.
						pickBeginTime.Value = pickBeginDate.Value = pickEndDate.Value.Date + pickEndTime.Value.TimeOfDay;
						beginDateTime = pickBeginDate.Value;
						values = new Pair[]{
											   new Pair("Time_End_Year", endDateTime.Year),
											   new Pair("Time_End_Month", endDateTime.Month),
											   new Pair("Time_End_Day", endDateTime.Day),
											   new Pair("Time_End_Hour", endDateTime.Hour),
											   new Pair("Time_End_Minute", endDateTime.Minute),
											   new Pair("Time_Begin_Year", beginDateTime.Year),
											   new Pair("Time_Begin_Month", beginDateTime.Month),
											   new Pair("Time_Begin_Day", beginDateTime.Day),
											   new Pair("Time_Begin_Hour", beginDateTime.Hour),
											   new Pair("Time_Begin_Minute", beginDateTime.Minute)
										   };
					}
			}

		if(values != null)
			SaveValue(values);	
	}

	/// <summary>
	/// Stores the Begin or End validity flag and seeds the matching stored components; the pickers
	/// themselves are not changed or enabled here.
	/// </summary>
	private void cbBeginEnd_CheckedChanged(object sender, EventArgs e)
	{
		Pair[] values = null;
		DateTime dt;
		if(sender == cbBegin)
			{
				// A newly enabled begin is seeded with the end picker's date at 00:00 (Date drops
				// the time); a cleared begin stores today's date at 00:00.
				dt = pickEndDate.Value.Date;
				values = new Pair[]{
									   new Pair("Time_Validity_BEGIN", cbBegin.Checked),
									   new Pair("Time_Begin_Year", cbBegin.Checked ? dt.Year : DateTime.Now.Year),
									   new Pair("Time_Begin_Month", cbBegin.Checked ? dt.Month : DateTime.Now.Month),
									   new Pair("Time_Begin_Day", cbBegin.Checked ? dt.Day : DateTime.Now.Day),
									   new Pair("Time_Begin_Hour", cbBegin.Checked ? dt.Hour : 0),
									   new Pair("Time_Begin_Minute",cbBegin.Checked ? dt.Minute : 0)
								   };
			}
		if(sender == cbEnd)
			{
				// A newly enabled end is seeded with the begin picker's date at 23:59, so the
				// range covers that whole day; a cleared end stores today's date at 23:59.
				dt = pickBeginDate.Value.Date.AddHours((double)23).AddMinutes(59);
				values = new Pair[]{
									   new Pair("Time_Validity_END", cbEnd.Checked),
									   new Pair("Time_End_Year", cbEnd.Checked ? dt.Year :DateTime.Now.Year),
									   new Pair("Time_End_Month", cbEnd.Checked ? dt.Month : DateTime.Now.Month),
									   new Pair("Time_End_Day", cbEnd.Checked ? dt.Day : DateTime.Now.Day),
									   new Pair("Time_End_Hour", cbEnd.Checked ? dt.Hour : 23),
									   new Pair("Time_End_Minute", cbEnd.Checked ? dt.Minute : 59)
								   };
			}
		if(values != null)
			SaveValue(values);
	}
	/// <summary>
	/// Writes the negation flag as shown by the checkbox.
	/// </summary>
	private void cbNegative_CheckedChanged(object sender, EventArgs e)
	{
		Pair[] values = new Pair[]{new Pair("Time_Validity_NEGATIVE", cbNegative.Checked)};
		SaveValue(values);
	}

    /// <summary>
    /// Enables or disables the whole bound view instead of the individual controls.
    /// </summary>
    public override void SetEnabled(bool value)
    {
        GetView().Enabled = value;
    }
	
	/// <summary>
	/// Loads the bound row into the controls with all handlers detached, so assigning control
	/// values does not write back into the row.
	/// </summary>
	public override void SetData(Wrapper.SetDataEvent e)
	{
		// The early returns below leave the handlers detached and the object disabled until a
		// later SetData succeeds.
		DisposeEvents();
		if(e != null && e.m_Type == Wrapper.SetDataEventType.Deleted)
		{
			Enabled = false;
			return;
		}
		// A missing or empty view disables editing.
		DataView dv = GetPar(m_Param);
		if(dv == null || dv.Count < 1)
		{
			Enabled = false;
			return;
		}
		// Re-selects from the underlying table using the view's filter; only the first matching
		// row is shown and edited.
		DataRow[] rows = dv.Table.Select(dv.RowFilter);
		if(rows.Length < 1)
		{
			Enabled = false;
			return;
		}
		// Reads the same offset-mapped columns that cbDay_CheckedChanged writes, so each box shows
		// its own weekday.
		cbWeekDay1.Checked = (bool)rows[0][m_TimeValidities[m_FirstWeekDay % 7]];
		cbWeekDay2.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 1) % 7]];
		cbWeekDay3.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 2) % 7]];
		cbWeekDay4.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 3) % 7]];
		cbWeekDay5.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 4) % 7]];
		cbWeekDay6.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 5) % 7]];
		cbWeekDay7.Checked = (bool)rows[0][m_TimeValidities[(m_FirstWeekDay + 6) % 7]];
		
		cbDayRange.Checked = (bool)rows[0]["Time_Validity_DAY_RANGE"];
		
		// Stored values below 1 are shown as the full range: day from 1, day to 31, month from 1,
		// month to 12. For example, a stored DayTo of 0 appears as 31.
		numDayFrom.Value = ((decimal)rows[0]["Time_Range_DayFrom"] < (decimal)1) ? (decimal)1 : (decimal)rows[0]["Time_Range_DayFrom"];
		numDayTo.Value = ((decimal)rows[0]["Time_Range_DayTo"] < (decimal)1) ? (decimal)31 : (decimal)rows[0]["Time_Range_DayTo"];
		numMonthFrom.Value = ((decimal)rows[0]["Time_Range_MonthFrom"] < (decimal)1) ? (decimal)1 : (decimal)rows[0]["Time_Range_MonthFrom"];
		numMonthTo.Value = ((decimal)rows[0]["Time_Range_MonthTo"] < (decimal)1) ? (decimal)12 : (decimal)rows[0]["Time_Range_MonthTo"];
		// The times are placed on 1 January and 31 December of the current year; only the time of
		// day is used later. A negative hour or minute shows as 0.
		pickTimeFrom.Value = new DateTime(DateTime.Today.Year, 1 ,1,
			(decimal)rows[0]["Time_Range_HourFrom"] < 0 ? 0 : Convert.ToInt32(rows[0]["Time_Range_HourFrom"]),
			(decimal)rows[0]["Time_Range_MinuteFrom"] < 0 ? 0 : Convert.ToInt32(rows[0]["Time_Range_MinuteFrom"]), 0);
		// A negative upper bound also shows as 0, not as 23:59.
		pickTimeTo.Value = new DateTime(DateTime.Today.Year, 12, 31, 
			(decimal)rows[0]["Time_Range_HourTo"] < 0 ? 0 : Convert.ToInt32(rows[0]["Time_Range_HourTo"]),
			(decimal)rows[0]["Time_Range_MinuteTo"] < 0 ? 0 : Convert.ToInt32(rows[0]["Time_Range_MinuteTo"]), 0);
		// Invalid stored components, such as month 0, make the DateTime constructor throw; the
		// exception is swallowed and both pickers keep their previous values.
		try
			{
				DateTime dt = new DateTime(Convert.ToInt32(rows[0]["Time_Begin_Year"]), Convert.ToInt32(rows[0]["Time_Begin_Month"]), 
					Convert.ToInt32(rows[0]["Time_Begin_Day"]), Convert.ToInt32(rows[0]["Time_Begin_Hour"]), Convert.ToInt32(rows[0]["Time_Begin_Minute"]), 0);
				pickBeginDate.Value = pickBeginTime.Value = dt;
			}
		catch{}
		try
			{
				DateTime dt = new DateTime(Convert.ToInt32(rows[0]["Time_End_Year"]), Convert.ToInt32(rows[0]["Time_End_Month"]), 
					Convert.ToInt32(rows[0]["Time_End_Day"]), Convert.ToInt32(rows[0]["Time_End_Hour"]), Convert.ToInt32(rows[0]["Time_End_Minute"]), 0);
				pickEndDate.Value = pickEndTime.Value = dt;
			}
		catch{}
		// Mode radios are set after the numeric values so that the enablement computed below
		// reflects the loaded row.
		cbNegative.Checked = (bool)rows[0]["Time_Validity_NEGATIVE"];
		rdOnHoliday.Checked = (bool)rows[0]["Time_Validity_ON_HOLIDAY"];
		// Day-range mode is shown when any weekday flag or the day-of-month flag is set.
		rdDayRange.Checked = (bool)rows[0]["Time_Validity_ON_SUNDAY"] || (bool)rows[0]["Time_Validity_ON_MONDAY"] || (bool)rows[0]["Time_Validity_ON_TUESDAY"]
			|| (bool)rows[0]["Time_Validity_ON_WEDNESDAY"] || (bool)rows[0]["Time_Validity_ON_THURSDAY"] || (bool)rows[0]["Time_Validity_ON_FRIDAY"]
			|| (bool)rows[0]["Time_Validity_ON_SATURDAY"] || (bool)rows[0]["Time_Validity_DAY_RANGE"];
		// All-days is shown only when neither holiday nor day-range mode applies.
		rdAllDays.Checked = !rdOnHoliday.Checked && !rdDayRange.Checked;
		// Enables the weekday boxes and day-range controls together; the next lines then narrow
		// the numeric day inputs to the day-range checkbox, so this call must come first.
		DayCheckBoxesEnable(rdDayRange.Checked);
		rdAllMonths.Enabled = rdMonthRange.Enabled = cbNegative.Enabled = !rdOnHoliday.Checked;
		cbDayRange.Checked = (bool)rows[0]["Time_Validity_DAY_RANGE"];
		// Day-of-month inputs are editable only when the day-range box is checked; this overrides
		// the enablement set just above.
		numDayFrom.Enabled = numDayTo.Enabled = cbDayRange.Checked;
		rdInTime.Checked = (bool)rows[0]["Time_Validity_TIME_RANGE"];
		rdWholeDay.Checked = !rdInTime.Checked;
		pickTimeFrom.Enabled = pickTimeTo.Enabled = rdInTime.Checked;
		// The month-radio state from the row overrides any earlier enablement choice for the month
		// inputs.
		rdMonthRange.Checked = (bool)rows[0]["Time_Validity_MONTH_RANGE"];
		rdAllMonths.Checked = !rdMonthRange.Checked;
		numMonthFrom.Enabled = numMonthTo.Enabled = rdMonthRange.Checked;
		cbBegin.Checked = (bool)rows[0]["Time_Validity_BEGIN"];
		cbEnd.Checked = (bool)rows[0]["Time_Validity_END"];
		pickBeginDate.Enabled = pickBeginTime.Enabled = cbBegin.Checked;
		pickEndDate.Enabled = pickEndTime.Enabled = cbEnd.Checked;		
		// Handlers are reattached only after every control reflects the row.
		SetEvents();
		// The first successful load lifts the guard used by rdDays_CheckedChanged.
		if(!Enabled) Enabled = true;
	}

	/// <summary>
	/// Writes every pair into the first row matched by the view's filter, and does nothing when
	/// there is no view or no matching row.
	/// </summary>
	private void SaveValue(Pair[] values)
	{
		DataView dv = GetPar(m_Param);
		if(dv == null || dv.Count < 1) return;
		// Uses the same lookup as SetData, so reads and writes target the same row.
		DataRow[] rows = dv.Table.Select(dv.RowFilter);
		if(rows.Length < 1) return;
		// Groups the assignments into one edit; the DataColumn converts boxed int values to the
		// declared decimal columns.
		rows[0].BeginEdit();
		foreach(Pair pair in values)
			rows[0][pair.name] = pair.value;
		rows[0].EndEdit();
	}

	/// <summary>
	/// Switches the seven weekday boxes, the day-range checkbox and both day-of-month inputs on or
	/// off together.
	/// </summary>
	private void DayCheckBoxesEnable(bool value)
	{	
		cbWeekDay7.Enabled = cbWeekDay6.Enabled =
			cbWeekDay5.Enabled = cbWeekDay4.Enabled =
			cbWeekDay3.Enabled = cbWeekDay2.Enabled =
			cbWeekDay1.Enabled = 
			cbDayRange.Enabled = numDayFrom.Enabled = numDayTo.Enabled = value;
	}	
}
}
