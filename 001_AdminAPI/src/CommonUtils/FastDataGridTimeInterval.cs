/*
 * Converts a decimal column of seconds to and from interval text such as "hh:mm:ss". TimeFormat
 * sets the pattern and also picks its largest unit, which is the only unit allowed to exceed its
 * normal range. IntTime2Str splits the seconds into hours, minutes and seconds and substitutes
 * each one into the pattern. Str2IntTime splits edited text on ':', reads the fields in hh, mm, ss
 * order, and keeps the old value if any field is bad.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace CommonUtils
{
	public class FastDataGridTimeInterval : FastDataGridItem
	{
		/// <summary>
		/// Describes one unit: the format its number is written with and the largest value it may
		/// take when it is not the pattern's largest unit.
		/// </summary>
		public class StampDef
		{
			public string m_FormatStamp;
			public decimal m_MaxValue;
			public StampDef(string FormatStamp, decimal MaxValue)
			{
				m_MaxValue = MaxValue;
				m_FormatStamp = FormatStamp;
			}
		}
		public enum MaxTimeStampEnum
		{
			ss,
			mm,
			hh,
			max
		}
		/// <summary>
		/// Keyed by the enum names. Seconds and minutes are capped at 59; hours have no cap.
		/// </summary>
		static Dictionary<string, StampDef> m_StampDefs;

		static FastDataGridTimeInterval()
		{
			m_StampDefs = new Dictionary<string, StampDef>();
			m_StampDefs.Add(MaxTimeStampEnum.ss.ToString(), new StampDef(@"{0:D2}", new Decimal(59)));
			m_StampDefs.Add(MaxTimeStampEnum.mm.ToString(), new StampDef(@"{0:D2}", new Decimal(59)));
			m_StampDefs.Add(MaxTimeStampEnum.hh.ToString(), new StampDef(@"{0:D2}", decimal.MaxValue));
		}

		string m_TimeFormat;
		MaxTimeStampEnum m_MaxTimeStamp;

		[Description("Format of displayed time interval.")]
		public string TimeFormat
		{
			set 
			{
				m_TimeFormat = value;
				// The units are scanned from ss up to hh, so the largest one present wins. For
				// example, "mm:ss" selects mm. If no token is found, the earlier choice stays.
				for (int i = (int)MaxTimeStampEnum.ss; i < (int)MaxTimeStampEnum.max; i++)
				{
					if(m_TimeFormat.IndexOf(((MaxTimeStampEnum)i).ToString()) >= 0)
					{
						m_MaxTimeStamp = (MaxTimeStampEnum)i;
					}
				}
			}
		}

		public FastDataGridTimeInterval()
		{
			m_TimeFormat = "hh:mm:ss";
			m_MaxTimeStamp = MaxTimeStampEnum.hh;
		}

		public override void EndEdit(DataRow row)
		{
			if (ColumnPos != -1 && !string.IsNullOrEmpty(Grid.textBox1.Text))
			{
				// The cell must already be decimal. When Str2IntTime rejects the text it returns
				// the old value, which is written back, and EditDone still runs.
				row[ColumnPos] = Str2IntTime(Grid.textBox1.Text, (decimal)row[ColumnPos]);
				EditDone(row[ColumnPos]);
			}
		}
		public override bool BeginEdit(DataRow row)
		{
			if (ColumnPos != -1 && row[ColumnPos] is decimal)
			{
				string val = IntTime2Str((decimal)row[ColumnPos]);
				Grid.SetTextBox(val);
				return true;
			}
			return false;
		}
		public override string Get(DataRow row, bool edit)
		{
			if (ColumnPos != -1 && row[ColumnPos] is decimal)
			{
				return IntTime2Str((decimal)row[ColumnPos]);
			}
			return "__invalid";
		}

		private string IntTime2Str(decimal IntTime)
		{
			return IntTime2Str(IntTime, m_TimeFormat, m_MaxTimeStamp);
		}

		/// <summary>
		/// The text of IntTime seconds in the format m_TimeFormat, m_MaxTimeStamp being its
		/// largest unit (e.g. 62:05 with "mm:ss" and mm).
		/// </summary>
		public static string IntTime2Str(decimal IntTime, string m_TimeFormat, MaxTimeStampEnum m_MaxTimeStamp)
		{
			string strdate;
			if (IntTime >= 0)
			{
				int HH;
				int MM;
				int SS;
				string frm = m_TimeFormat;
				string prev = m_TimeFormat;
				// The cast drops fractional seconds. Worked through: 3725 with max hh gives SS 5,
				// MM 62 % 60 = 2, HH 1, so "hh:mm:ss" becomes "01:02:05". With max mm, MM stays 62
				// and "mm:ss" becomes "62:05".
				int seconds = (int)IntTime;
				SS = m_MaxTimeStamp == MaxTimeStampEnum.ss ? seconds : seconds % 60;
				MM = m_MaxTimeStamp == MaxTimeStampEnum.mm ? seconds / 60 : seconds / 60 % 60;
				HH = seconds / 3600;

				try
				{
					// Each Replace turns its token into "{0:D2}" and formats it at once, so only
					// one placeholder is live at a time. A format containing other braces makes
					// string.Format throw, which is caught below.
					Replace(ref prev, ref frm, MaxTimeStampEnum.hh.ToString(), HH);
					Replace(ref prev, ref frm, MaxTimeStampEnum.mm.ToString(), MM);
					Replace(ref prev, ref frm, MaxTimeStampEnum.ss.ToString(), SS);
					strdate = frm;
				}
				catch
				{
					strdate = "_invalid";
				}
			}
			else
			{
				return "__invalid";
			}
			return strdate;
		}

		/// <summary>
		/// Fields are read in hh, mm, ss order, and only for the units the format contains. For
		/// example, "01:02:05" with "hh:mm:ss" gives 3600 + 120 + 5 = 3725. Too few fields or a
		/// non-number throws, and the catch returns OldVal.
		/// </summary>
		private decimal Str2IntTime(string StrTime, decimal OldVal)
		{
			decimal NewVal;
			int i = 0;
			if ((!string.IsNullOrEmpty(StrTime))&& (!string.IsNullOrEmpty(m_TimeFormat)))
			{
				try
				{
					NewVal = 0;
					if (m_TimeFormat.IndexOf(MaxTimeStampEnum.hh.ToString()) > -1)
					{
						// search for : and take value before :
						string[] StrTimes = StrTime.Split(':');
						decimal value = decimal.Parse(StrTimes[i]);
						if (!CheckStamp(MaxTimeStampEnum.hh.ToString(), value))
						{
							return OldVal;
						}
						NewVal += (value * 3600);
						i++;
					}

					if (m_TimeFormat.IndexOf(MaxTimeStampEnum.mm.ToString()) > -1)
					{
						// search for : and take value before :
						string[] StrTimes = StrTime.Split(':');
						decimal value = decimal.Parse(StrTimes[i]); 
						if (!CheckStamp(MaxTimeStampEnum.mm.ToString(), value))
						{
							return OldVal;
						}
						NewVal += (value *60);
						i++;
					}

					if (m_TimeFormat.IndexOf(MaxTimeStampEnum.ss.ToString()) > -1)
					{
						// search for : and take value before :
						string[] StrTimes = StrTime.Split(':');
						decimal value = decimal.Parse(StrTimes[i]); 
						if (!CheckStamp(MaxTimeStampEnum.ss.ToString(), value))
						{
							return OldVal;
						}
						NewVal += value;
						i++;
					}
					return NewVal;
				}
				catch
				{
					return OldVal;
				}
			}
			else
			{
				return OldVal;
			}
		}

		/// <summary>
		/// prev receives the text from before the replacement, so a changed string shows that the
		/// token occurred and needs formatting.
		/// </summary>
		private static void Replace(ref string prev, ref string frm, string stamp, int val)
		{
			// search for frminterval (hh, mm, ss)
			prev = frm;
			frm = frm.Replace(stamp, m_StampDefs[stamp].m_FormatStamp);
			if (frm != prev)
			{
				frm = string.Format(frm,val);
			}
		}

		/// <summary>
		/// The pattern's largest unit skips every range check, including the check for negatives.
		/// Other units must lie between 0 and their cap.
		/// </summary>
		private bool CheckStamp(string TimeStamp, decimal Value)
		{
			StampDef stamp = m_StampDefs[TimeStamp];
			// if m_MaxTimeStamp then allow any value
			if (TimeStamp == m_MaxTimeStamp.ToString())
			{
				return true;
			}
			if (Value >= 0 && Value <= stamp.m_MaxValue)
			{
				return true;
			}
			return false;
		}
	}
}
