/*
 * Checks a string column against RegExpression, both when displaying and when committing. Empty
 * strings always pass. A non-empty value that fails to match is shown as "__invalid", and edited
 * text that fails is not written to the row.
 */
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace CommonUtils
{
	public class FastDataGridReqExpEdit:FastDataGridItem
	{
		string _RegExpression;
		[Description("Regular expression. Every string will be matched with this expression.")]
		public string RegExpression
		{
			set { _RegExpression = value; }
			get { return _RegExpression; }
		}

		public FastDataGridReqExpEdit()
		{
			_RegExpression = "";
		}

		public override string Get(DataRow row, bool edit)
		{
			if (ColumnPos != -1)
			{
				if (row[ColumnPos] is string)
				{
					if ((string)row[ColumnPos] == string.Empty)
						return (string)row[ColumnPos];
					// Regex.IsMatch succeeds on a match anywhere in the text, so an unanchored
					// pattern such as "[0-9]" accepts "a1". The default empty pattern matches
					// every string.
					if (!Regex.IsMatch((string)row[ColumnPos], _RegExpression))
						return "__invalid";

					return (string)row[ColumnPos];
				}
				return "__invalid";
			}
			return "__invalid";
		}

		public override void EndEdit(DataRow row)
		{
			if (ColumnPos != -1)
			{
				// Failing text leaves the row unchanged, and EditDone is not called.
				if (Regex.IsMatch(Grid.textBox1.Text, _RegExpression) || (Grid.textBox1.Text == string.Empty))
				{
					row[ColumnPos] = Grid.textBox1.Text;
					row.EndEdit();
					EditDone(row[ColumnPos]);
				}
			}
		}

		public override bool BeginEdit(DataRow row)
		{
			if (ColumnPos != -1)
			{
				// ToString turns a DBNull cell into empty text, which EndEdit then accepts.
				Grid.SetTextBox(row[ColumnPos].ToString());
				return true;
			}
			return false;
		}
	}
}
