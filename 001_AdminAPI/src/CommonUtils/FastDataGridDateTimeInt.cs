/*
 * Displays a decimal column of seconds since 1970-01-01 as local date text. Get keeps the last raw
 * value it read, and EndEdit writes that value back unchanged, so EndEdit depends on Get having
 * read the same row first.
 */
using System.Data;
using System.Windows.Forms;
using System;

namespace CommonUtils
{
	public class FastDataGridDateTimeInt : FastDataGridItem
	{
		object m_DateTime;

		public FastDataGridDateTimeInt()
		{
		}

		public override string Get(DataRow row, bool edit)
		{
			if (Grid == null)
			{
				return string.Empty;
			}
			if (ColumnPos == -1)
			{
				return string.Empty;
			}

			m_DateTime = row[ColumnPos];
			string dt;
			if (row[ColumnPos] is decimal)
			{
				try
				{
					decimal d = (decimal)row[ColumnPos];
					double sec = Convert.ToDouble(d);
					// For example, 86400 gives 1970-01-02 00:00:00 before the local conversion. A
					// value too large for AddSeconds throws and is caught below as "__invalid".
					DateTime datim = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(sec);
					DateTime loctim = TimeZone.CurrentTimeZone.ToLocalTime(datim);
					dt = loctim.ToString();
				}
				catch 
				{
					dt = "__invalid";
				}
			}
			else
			{
				return "__invalid";
			}

			return dt;
		}

		public override void EndEdit(DataRow row)
		{
			row[ColumnPos] = m_DateTime;
			row.EndEdit();
			EditDone(row[ColumnPos]);
		}
	}
}
