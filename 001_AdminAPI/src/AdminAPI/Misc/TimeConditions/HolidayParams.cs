/*
 * Edits a single holiday's date and whether it repeats every year. HolidayParams registers the
 * DB_HOLIDAYS parameter and hands the calendar and check box to AssignHoliday. AssignHoliday
 * copies the row's Time_Year, Time_Month and Time_Day into those controls and writes control
 * changes back into the same row. A Time_Year of 0 marks a holiday that applies every year. 29
 * February cannot be periodical, so the check box is disabled for that date. m_Locked stops the
 * change handlers from writing back while SetData fills the controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Misc.TimeConditions
{
    [ Description( "Parametry svátku." ) ]
	public class HolidayParams : DbBasicView
	{
        /// <summary>
        /// Set from outside this class; the list box it holds is cleared whenever the calendar date
        /// changes.
        /// </summary>
        public HolidayList m_HolidayList;

        private System.ComponentModel.IContainer components;

        private CheckBox checkBoxPeriodical;
        private CommonUtils.NationalCalendar nationalCalendar1;

		public HolidayParams()
		{
			// Tato volání je vyžadováno návrháøem.
            InitializeComponent();
		}

        public override void Init()
        {
            // The returned index is the first parameter handed to AssignHoliday, which reads it
            // back as GetPar(0).
            int par = AddNeededPar( "DB_HOLIDAYS", "Par(HolidayId)", "" );
            this.AddAssign( new AssignHoliday( this,
                nationalCalendar1, checkBoxPeriodical, par ) );
        }

        private void nationalCalendar1_DateChanged( object sender, DateRangeEventArgs e )
        {
            // This handler and AssignHoliday.DateChanged both subscribe to the same calendar
            // event.
            if ( m_HolidayList.m_ListBox != null )
                m_HolidayList.m_ListBox.SetData( null );
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxPeriodical = new System.Windows.Forms.CheckBox();
            this.nationalCalendar1 = new CommonUtils.NationalCalendar();
            this.SuspendLayout();
            // 
            // checkBoxPeriodical
            // 
            this.checkBoxPeriodical.AutoSize = true;
            this.checkBoxPeriodical.Location = new System.Drawing.Point( 30, 176 );
            this.checkBoxPeriodical.Name = "checkBoxPeriodical";
            this.checkBoxPeriodical.Size = new System.Drawing.Size( 107, 17 );
            this.checkBoxPeriodical.TabIndex = 1;
            this.checkBoxPeriodical.Tag = "HOLIDAY_PERIODICAL";
            this.checkBoxPeriodical.Text = "Platí každoročně";
            this.checkBoxPeriodical.UseVisualStyleBackColor = true;
            // 
            // nationalCalendar1
            // 
            this.nationalCalendar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nationalCalendar1.DayTexts = new string[] {
        "HOLIDAY_MONDAY",
        "HOLIDAY_TUESDAY",
        "HOLIDAY_WEDNESDAY",
        "HOLIDAY_THURSDAY",
        "HOLIDAY_FRIDAY",
        "HOLIDAY_SATURDAY",
        "HOLIDAY_SUNDAY"};
            this.nationalCalendar1.IsNationalized = true;
            this.nationalCalendar1.Location = new System.Drawing.Point( 30, 15 );
            this.nationalCalendar1.MaximumSize = new System.Drawing.Size( 192, 155 );
            this.nationalCalendar1.MinimumSize = new System.Drawing.Size( 192, 155 );
            this.nationalCalendar1.MonthTexts = new string[] {
        "HOLIDAY_JANUARY",
        "HOLIDAY_FEBRUARY",
        "HOLIDAY_MARCH",
        "HOLIDAY_APRIL",
        "HOLIDAY_MAY",
        "HOLIDAY_JUNE",
        "HOLIDAY_JULY",
        "HOLIDAY_AUGUST",
        "HOLIDAY_SEPTEMBER",
        "HOLIDAY_OCTOBER",
        "HOLIDAY_NOVEMBER",
        "HOLIDAY_DECEMBER"};
            this.nationalCalendar1.Name = "nationalCalendar1";
            this.nationalCalendar1.SelectedDate = new System.DateTime( 2008, 10, 31, 0, 0, 0, 0 );
            this.nationalCalendar1.Size = new System.Drawing.Size( 192, 155 );
            this.nationalCalendar1.TabIndex = 2;
            this.nationalCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler( this.nationalCalendar1_DateChanged );
            // 
            // HolidayParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.nationalCalendar1 );
            this.Controls.Add( this.checkBoxPeriodical );
            this.Name = "HolidayParams";
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }


    // vlastní rutiny na zpracování dat
    public class AssignHoliday : DbAssignCommon
    {
        /// <summary>
        /// True while SetData writes to the controls, so DateChanged and PeriodicityChanged do not
        /// copy those values back into the row.
        /// </summary>
        private bool m_Locked;
        private CheckBox m_Periodicity;
        private NationalCalendar m_Calendar;

        public AssignHoliday( DbBasicView view, NationalCalendar calendar,
            CheckBox periodicity, int par )
            : base( view )
        {
            m_Calendar = calendar;
            m_Periodicity = periodicity;

            AddControl( m_Calendar );
            AddControl( m_Periodicity );

            // The columns are declared as object, but SetData casts them to decimal, so the stored
            // values must be decimal.
            AddPar( par, false, new DbAssignColumn( "Time_Year", typeof( object ) ),
                new DbAssignColumn( "Time_Month", typeof( object ) ),
                new DbAssignColumn( "Time_Day", typeof( object ) ) );

            m_Calendar.DateChanged += new DateRangeEventHandler( this.DateChanged );
            m_Periodicity.CheckedChanged += new EventHandler( this.PeriodicityChanged );
        }


        #region vlastni data a rutiny

        public override void SetData( SetDataEvent e )
        {
            DataView dv = GetPar( 0 );
            // With no row, the controls keep whatever they showed before.
            if ( dv == null || dv.Count == 0 )
                return ;

            m_Locked = true;
            try
            {
                // A stored year of 0 shows the current year; a row of (0, 12, 24) displays 24
                // December of this year.
                m_Calendar.SelectedDate = new DateTime(
                    ( ( decimal )dv[ 0 ][ "Time_Year" ] ) != 0 ? ( int )( decimal )dv[ 0 ][ "Time_Year" ] : DateTime.Now.Year,
                    ( int )( decimal )dv[ 0 ][ "Time_Month" ], ( int )( decimal )dv[ 0 ][ "Time_Day" ] );

                m_Periodicity.Enabled = !( m_Calendar.SelectedDate.Day == 29
                    && m_Calendar.SelectedDate.Month == 2 );
                // The box is checked exactly when the stored year is 0.
                m_Periodicity.Checked = ( ( decimal )dv[ 0 ][ "Time_Year" ] ) == 0;
            }
            finally
            {
                // The lock is released even if building the DateTime throws.
                m_Locked = false;
            }
        }

        private void DateChanged( object sender, DateRangeEventArgs e )
        {
            DataView dv = GetPar( 0 );
            if ( m_Locked || dv == null || dv.Count == 0 )
                return ;

            // While periodical, Time_Year stays 0 and only the month and day follow the calendar.
            if ( !m_Periodicity.Checked )
                dv[ 0 ][ "Time_Year" ] = e.Start.Year;
            dv[ 0 ][ "Time_Month" ] = e.Start.Month;
            dv[ 0 ][ "Time_Day" ] = e.Start.Day;
            m_Periodicity.Enabled = !( e.Start.Day == 29 && e.Start.Month == 2 );
            // Unchecking raises PeriodicityChanged, which stores the selected year; picking 29 Feb
            // 2024 while periodical writes month 2 and day 29, then sets Time_Year to 2024.
            if ( e.Start.Day == 29 && e.Start.Month == 2 )
                m_Periodicity.Checked = false;
        }

        private void PeriodicityChanged( object sender, EventArgs e )
        {
            DataView dv = GetPar( 0 );
            if ( m_Locked || dv == null || dv.Count == 0 )
                return ;

            // Checked stores 0; unchecked stores the calendar's year, for example 2025.
            dv[ 0 ][ "Time_Year" ] = !m_Periodicity.Checked ? m_Calendar.SelectedDate.Year : 0;
        }

        #endregion
    }
}
