/*
 * Shows a UTC DateTime column as local-time text and edits it through the grid's text box,
 * converting the edited text back to UTC on commit. DefaultDateTime and DefaultDateTimeText let
 * one exact date text be shown as a substitute text. If the user leaves the substitute in place,
 * EndEdit maps it back to that date before parsing. Cells that are not DateTime show as empty.
 */
using System.Data;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace CommonUtils
{
	public class FastDataGridDateTime : FastDataGridItem
	{
		private string _DefaultDateTime;
		[Description("Default date time")]
		public string DefaultDateTime
		{
			get { return _DefaultDateTime; }
			set { _DefaultDateTime = value; }
		}
		
		private string _DefaultDateTimeText;
		[Description("Default date time text")]
		public string DefaultDateTimeText
		{
			get { return _DefaultDateTimeText; }
			set { _DefaultDateTimeText = value; }
		}

		public FastDataGridDateTime()
		{
		}

		public override string Get(DataRow row, bool edit)
		{
			if (Grid == null || ColumnPos == -1)
			{
				return string.Empty;
			}

			string dt = string.Empty;
			if (row[ColumnPos] is DateTime)
			{
				DateTime datim = (DateTime)row[ColumnPos];
				datim = datim.ToLocalTime();
				dt = datim.ToString();
			}
			else
			{
				return string.Empty;
			}

			if (_DefaultDateTime != null)
			{
				// The comparison is against the formatted local-time string, so DefaultDateTime
				// must be written in the current culture's default DateTime format to ever match.
				if (dt == _DefaultDateTime)
				{
					return _DefaultDateTimeText;
				}
			}
			
			return dt;
		}

		public override bool BeginEdit(DataRow row)
		{
			if (Grid == null || ColumnPos == -1)
			{
				return false;
			}

			Grid.SetTextBox(Get(row, true));

			return true;
		}

		public override void EndEdit(DataRow row)
		{
			if (Grid == null || ColumnPos == -1)
			{
				return;
			}

			string dt = Grid.textBox1.Text;

			if (_DefaultDateTime != null)
			{
				if (dt == _DefaultDateTimeText)
				{
					dt = _DefaultDateTime;
				}
			}
			
			DateTime datim;
			// Text that does not parse leaves the row unchanged, and EditDone is not called.
			if (DateTime.TryParse(dt, out datim))
			{
				// A parsed value with no time-zone kind is treated as local by ToUniversalTime,
				// matching the local-time text that Get produced.
				row[ColumnPos] = datim.ToUniversalTime();
				EditDone(row[ColumnPos]);
			}
		}
	}
}
