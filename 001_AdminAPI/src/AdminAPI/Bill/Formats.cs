/*
 * Turns raw DataRow values into display text for grid columns. Each class overrides Get(row, edit)
 * and builds its string from localized texts looked up by key through National.GetText. One class
 * decodes a numeric credit-reload code into a monthly, daily, weekly or fortnightly schedule. The
 * other two show what is left of a free allowance: limit minus spent, never below zero, with a
 * limit of -1 shown as unlimited.
 */
using System.Data;
using CommonUtils;

namespace AdminAPI.Bill
{
	/////////////////////////////////////////////////////////////////////////////////////////////
	//								FastDataGridReloadMonthDay
    //
    //  If (monthfield =  x && x<>0) Then Print "Reload every month on date"&x
    //  If (monthfield = 32) Then Print "Reload every day"
    //  If (monthfield => 65 && <= 71) Then Print "Reload every week at day"&GetDay(monthfield)
    //  If (monthfield => 193 && <= 199) Then Print "Reload every 2nd week at day"&GetDay(monthfield)
    //  Else Print "Credit reload never"
	public class FastDataGridReloadMonthDay : CommonUtils.FastDataGridItem
	{
		public FastDataGridReloadMonthDay(): base()
		{

		}
		public override string Get(DataRow row, bool edit)
		{
			// When ColumnPos is -1, the cell shows the text "invalid" instead of a value.
			if (ColumnPos!=-1)
			{
				// A value that is not a decimal, such as DBNull, is shown as its plain ToString
				// text.
				if (row[ColumnPos] is decimal)
				{
					decimal val = (decimal)row[ColumnPos];
					// Worked codes: 15 gives the monthly text followed by "15.". 32 gives daily.
					// 67 gives weekly with day index 67&0x7f-65 = 2. 195 gives every second week,
					// because 195&0x7f = 67 and 67-65 = 2, so bit 128 marks the two-week case.
					if (val>0 && val<=31)
						return CommonUtils.National.GetText("TF_CREDIT_RELOAD_FREQUENCE_MONTHLY")+" "+val+".";
					else if (val==32)
						return CommonUtils.National.GetText("TF_CREDIT_RELOAD_FREQUENCE_DAILY");
					else if (val>=65 && val<=71)
						return CommonUtils.National.GetText("TF_CREDIT_RELOAD_FREQUENCE_WEEKLY")+" "+GetDayStr(((uint)val & 0x7f)-65);
					else if (val>=(128+65) && val<=(128+71))
						return CommonUtils.National.GetText("TF_CREDIT_RELOAD_FREQUENCE_WEEKLY_2")+" "+GetDayStr(((uint)val & 0x7f)-65);
					else
						return CommonUtils.National.GetText("TF_CREDIT_RELOAD_FREQUENCE_NEVER");
				}
				else
					return row[ColumnPos].ToString();
			}
			else
				return "invalid";
		}
		/// <summary>
		/// Appends the index (0 to 6 from Get) to the TC_IN_WDAY_ key prefix.
		/// </summary>
		private string GetDayStr(uint day)
		{
			return CommonUtils.National.GetText("TC_IN_WDAY_"+day);
		}
	}
	/////////////////////////////////////////////////////////////////////////////////////////////
	//								FastDataGridActualFreeMinutes
	//  vypocet mnozstvi minut ve formatu mm:ss
	public class FastDataGridActualFreeMinutes : CommonUtils.FastDataGridItem
	{
		private string m_LimitCol;
		private string m_SpentCol;

		/// <summary>
		/// Both arguments are column names that Get reads from each row.
		/// </summary>
		public FastDataGridActualFreeMinutes(string limitCol, string spentCol): base()
		{
			m_LimitCol = limitCol;
			m_SpentCol = spentCol;
		}
		public override string Get(DataRow row, bool edit)
		{
			// A missing row, or a limit or spent value that is not a decimal, shows as "00:00".
			if (row!=null && row[m_LimitCol] is decimal && row[m_SpentCol] is decimal)
			{
				// The -1 limit is checked before subtracting, so unlimited never turns into a
				// negative remainder.
				if ((decimal)row[m_LimitCol]==-1)
					 return CommonUtils.National.GetText("TF_CREDIT_ACT_UNLIMITED");
				decimal val = (decimal)row[m_LimitCol] - (decimal)row[m_SpentCol];
				if (val<0) val = 0;
				// The int cast drops any fraction before formatting; for example, 125.7 becomes
				// 125.
				return CommonUtils.FastDataGridTimeInterval.IntTime2Str((decimal)(int)val, "mm:ss", CommonUtils.FastDataGridTimeInterval.MaxTimeStampEnum.mm);
			}
			else
				return "00:00";
		}
	}
	/////////////////////////////////////////////////////////////////////////////////////////////
	//								FastDataGridActualFreeSMS
	//  vypocet zbyvajiciho mnozstvi sms
	public class FastDataGridActualFreeSMS : CommonUtils.FastDataGridItem
	{
		private string m_LimitCol;
		private string m_SpentCol;

		public FastDataGridActualFreeSMS(string limitCol, string spentCol): base()
		{
			m_LimitCol = limitCol;
			m_SpentCol = spentCol;
		}
		public override string Get(DataRow row, bool edit)
		{
			// Same rules as the minutes column, but the result is a plain count and the fallback
			// is "0".
			if (row!=null && row[m_LimitCol] is decimal && row[m_SpentCol] is decimal)
			{
				if ((decimal)row[m_LimitCol]==-1)
					 return CommonUtils.National.GetText("TF_CREDIT_ACT_UNLIMITED");
				decimal val = (decimal)row[m_LimitCol] - (decimal)row[m_SpentCol];
				if (val<0) val = 0;
				return val.ToString();
			}
			else
				return "0";
		}
	}

}
