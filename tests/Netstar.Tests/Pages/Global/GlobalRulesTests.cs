/*
 * Checks three display rules of the global pages against texts from the program's English language
 * file. The rules are the text a time interval row shows, the user cause number read from an enum
 * name, and the summary line of a weekly backup. The interval and backup tests build one in-memory
 * DataRow from column names listed in the test. They load the texts first through GlobalTexts, so
 * expected strings come from the same National lookups the code under test uses. The backup
 * summary is reached by reflection: its type, its row field and its format method are found by
 * name.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using AdminAPI.Misc.TimeConditions;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	static class GlobalTexts
	{
		// the program's language file, as the pages show their texts
		internal static void Load()
		{
			// The language file is looked up beside the test assembly's own location, not the
			// working directory, so it has to be in the build output.
			National.LoadLanguages(Path.Combine(Path.GetDirectoryName(typeof(GlobalTexts).Assembly.Location), "VeldeNorIni.txt"));
			// English is switched on after loading, so expected texts and the texts the code
			// produces come from the same language.
			National.SwitchLanguage("En");
		}
	}

	// Rules of the time conditions list: the text each interval row shows.
	public class TimeConditionRulesTests
	{
		/// <summary>
		/// xUnit builds a new instance for each fact, so the texts are loaded again before every
		/// test of this class.
		/// </summary>
		public TimeConditionRulesTests() { GlobalTexts.Load(); }

		/// <summary>
		/// Builds one row of a DB_TIME_INTERVALS table with an Id, fourteen flag columns and
		/// eighteen numeric columns.
		/// </summary>
		static DataRow Interval()
		{
			DataTable t = new DataTable("DB_TIME_INTERVALS");
			t.Columns.Add("Id", typeof(decimal));
			// Each name gets the Time_Validity_ prefix; NEGATIVE, for example, becomes
			// Time_Validity_NEGATIVE, the flag the test later sets.
			foreach (string b in "ON_SUNDAY ON_MONDAY ON_TUESDAY ON_WEDNESDAY ON_THURSDAY ON_FRIDAY ON_SATURDAY ON_HOLIDAY BEGIN END MONTH_RANGE DAY_RANGE TIME_RANGE NEGATIVE".Split(' '))
				t.Columns.Add("Time_Validity_" + b, typeof(bool));
			foreach (string c in "Range_MonthFrom Range_MonthTo Range_DayFrom Range_DayTo Range_HourFrom Range_HourTo Range_MinuteFrom Range_MinuteTo Begin_Year Begin_Month Begin_Day Begin_Hour Begin_Minute End_Year End_Month End_Day End_Hour End_Minute".Split(' '))
				t.Columns.Add("Time_" + c, typeof(decimal));
			DataRow r = t.NewRow();
			foreach (DataColumn c in t.Columns)
				r[c] = c.DataType == typeof(bool) ? (object)false : 0m;
			r["Id"] = 1m;
			// The row is added to its table before it is returned, so it is Added rather than
			// Detached.
			t.Rows.Add(r);
			return r;
		}

		[Fact]
		public void IntervalWithoutRestrictionIsAlwaysOrWhenNegatedNever()
		{
			DataRow r = Interval();
			Assert.Equal(National.GetText("TC_ALWAYS"), new TcIntervalHelper(r).ToString());
			// Only the negation flag changes on the same row, turning the always text into the
			// never text.
			r["Time_Validity_NEGATIVE"] = true;
			Assert.Equal(National.GetText("TC_NEVER"), new TcIntervalHelper(r).ToString());
		}
	}

	// Rules of the user causes: the numbers behind their enum names.
	public class CauseRulesTests
	{
		[Fact]
		public void UserCauseNumberIsReadFromItsTwoDigits()
		{
			// The number comes from the characters after USER_, so USER_07 gives 7; a non-digit
			// there, or any other name, gives -1.
			Assert.Equal(7, CausesHelper.GetUserCauseId("USER_07"));
			Assert.Equal(12, CausesHelper.GetUserCauseId("USER_12"));
			Assert.Equal(-1, CausesHelper.GetUserCauseId("USER_x1"));
			Assert.Equal(-1, CausesHelper.GetUserCauseId("NORMAL_CALL_CLEARING"));
		}
	}

	// Rules of the backup schedule: the summary line the backup page shows.
	public class BackupScheduleRulesTests
	{
		public BackupScheduleRulesTests() { GlobalTexts.Load(); }

		static string Summary(string sched, params string[] days)
		{
			DataTable t = new DataTable("DB_BACKUPS");
			t.Columns.Add("Sched", typeof(string));
			foreach (string c in "Hour Min Days Weeks".Split(' '))
				t.Columns.Add(c, typeof(decimal));
			foreach (string d in "SUNDAY MONDAY TUESDAY WEDNESDAY THURSDAY FRIDAY SATURDAY".Split(' '))
				t.Columns.Add("MaskOfDays_" + d, typeof(bool));
			// Values follow column order: schedule, Hour 3, Min 5, Days 1, Weeks 2, then the seven
			// day flags cleared before the chosen days are set.
			DataRow r = t.Rows.Add(sched, 3m, 5m, 1m, 2m, false, false, false, false, false, false, false);
			foreach (string d in days)
				r["MaskOfDays_" + d] = true;

			Type type = typeof(AdminAPI.Misc.DbBackup.DbBackup).Assembly.GetType("AdminAPI.Misc.DbBackup.DbBackupSummary");
			Label label = new Label();
			object summary = Activator.CreateInstance(type, new DbBasicView(), label, 0);
			// The private m_Row field is pointed at the first row of the table's default view, so
			// FormatSummary has a row to read.
			type.GetField("m_Row", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(summary, t.DefaultView[0]);
			type.GetMethod("FormatSummary").Invoke(summary, null);
			return label.Text;
		}

		[Fact]
		public void WeeklySummaryListsTheChosenDaysFromTheFirstDayOfTheWeek()
		{
			string text = Summary("WEEKLY", "FRIDAY", "MONDAY");
			string days = National.GetText("TC_IN_WDAY_1") + ", " + National.GetText("TC_IN_WDAY_5");
			// Days are given Friday first but expected Monday then Friday; the format takes hour
			// 3, minute 5 and the ordinal of Weeks 2.
			Assert.Equal(string.Format(National.GetText("DB_BAK_SUMMARY_WEEKLY_N"), 3, 5, National.GetOrdinal(2), days), text);
		}
	}
}
