/*
 * A TextBox for byte values written as two-digit hex pairs, optionally split by a separator
 * character. KeyPress upper-cases input and drops every key except hex digits, backspace and the
 * separator. TextChanged parses the whole text and replaces Value only when it yields between
 * MinLen and MaxLen bytes; otherwise Value keeps its previous bytes. Setting Value writes
 * formatted hex into Text, and when the text changes, the parse runs again.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace CommonUtils
{
	public class HexTextBox : TextBox
	{
		private int m_MinLen = 0;
		private int m_MaxLen = 0;
		
		/// <summary>
		/// Changing the separator rebuilds the set of permitted keys.
		/// </summary>
		private char? m_Sep = null;
		public char? Separator
		{
			set
			{
				m_Sep = value;
				InitChars();
			}
			get
			{
				return m_Sep;
			}
		}
		
		private byte[] m_Value = null;
		public int MaxLen
		{
			set
			{
				this.m_MaxLen= value;
			}
			get
			{
				return m_MaxLen;
			}
		}
		public int MinLen
		{
			set
			{
				this.m_MinLen = value;
			}
			get
			{
				return m_MinLen;
			}
		}
		
		public byte[] Value
		{
			set
			{
				this.m_Value = value;
				if (m_Value == null)
				{
					return;
				}
				this.Text = ByteArrayToStrHex(m_Value, m_MaxLen, m_Sep);
			}

			get
			{
				return m_Value;
			}
		}

		private System.ComponentModel.IContainer components = null;

		public HexTextBox()
		{
			InitializeComponent();
			// By default, exactly six bytes are required.
			this.m_MinLen = 6;
			this.m_MaxLen = 6;
			this.Init();
		}

		private void Init()
		{
			InitChars();
			TextChanged += new EventHandler(this.HexTextBox_TextChanged);
			KeyPress += new KeyPressEventHandler(this.HexTextBox_KeyPress);
		}

		char[] m_PermittedKeys = {};

		private void InitChars()
		{
			if (this.m_Sep != null)
			{
				this.m_PermittedKeys = new char[]{
					'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
					'A', 'B', 'C', 'D', 'E', 'F', '\b', '\0'};
				// The last slot is a placeholder that receives the separator character.
				this.m_PermittedKeys[17] = this.m_Sep.Value;
			}
			else
			{
				this.m_PermittedKeys = new char[]{
					'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
					'A', 'B', 'C', 'D', 'E', 'F', '\b'};
			}
		}

		private void HexTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			String UpperChar = e.KeyChar.ToString().ToUpper();
			if ( UpperChar.IndexOfAny(m_PermittedKeys) == -1 )
			{
				e.Handled = true;
				return;
			}
			// The upper-cased character replaces the typed one, so lowercase hex appears in
			// capitals.
			e.KeyChar = UpperChar[0];
		}

		private void HexTextBox_TextChanged(object sender, EventArgs arg)
		{
			int cursor;

			String TextString = Text.ToUpper();
			int dgt_high;
			int dgt_low;
			int val;

			// The result always has MaxLen bytes; a shorter parse leaves zeros at the end.
			byte[] ret_val = new byte[m_MaxLen];

			cursor = 0;
			val = 0;

			int separator;

			// The width of each pair after the first: two characters, or three when a separator
			// comes before it.
			separator = m_Sep == null ? 2 : 3;
			while (true)
			{
				if (cursor >= TextString.Length)
				{
					if (val >= m_MinLen)
					{
						break;
					}
					else
					{
						return;
					}
				}
				// The end-of-text check comes first, so exactly MaxLen bytes is accepted, while
				// any text beyond that rejects the whole parse.
				if (val >= m_MaxLen)
				{
					return;
				}
				if (cursor == 0)
				{
					if (TextString.Length < 2)
					{
						return;
					}

				}
				else if (cursor + separator <= TextString.Length)
				{
					if (m_Sep != null)
					{
						if (TextString[cursor] != m_Sep)
						{
							return;
						}
						cursor++;
					}
				}
				else
				{
					// A trailing incomplete pair, such as "0A:F", rejects the whole text.
					return;
				}
				if (TextString[cursor] >= '0' && TextString[cursor] <= '9')
				{
					dgt_high = TextString[cursor] - '0';
				}
				else if (TextString[cursor] >= 'A' && TextString[cursor] <= 'F')
				{
					dgt_high = TextString[cursor] - 'A' + 10;
				}
				else
				{
					return;
				}
				// Worked through with separator ':': "0A:FF" reads 0x0A at positions 0 and 1,
				// skips ':' at 2, then reads 0xFF at 3 and 4, giving two bytes.
				ret_val[val] = (byte)(dgt_high * 16);
				cursor++;

				if (TextString[cursor] >= '0' && TextString[cursor] <= '9')
				{
					dgt_low = TextString[cursor] - '0';
				}
				else if (TextString[cursor] >= 'A' && TextString[cursor] <= 'F')
				{
					dgt_low = TextString[cursor] - 'A' + 10;
				}
				else
				{
					return;
				}
				ret_val[val] += (byte)dgt_low;
				cursor++;
				val++;
			}
			// Value changes only after a complete, valid parse.
			m_Value = ret_val;
		}

		public static string ByteArrayToStrHex(byte[] Hex, int MaxLen, char? Separator)
		{
			int i;
			StringBuilder OutString = new StringBuilder();
			// Output stops at MaxLen or at the end of the array, whichever comes first. For
			// example, {0x0A, 0xFF} with ':' gives "0A:FF".
			for (i = 0; i < MaxLen; i++)
			{
				if (Hex.Length <= i)
				{
					break;
				}
				if (i != 0)
				{
					if (Separator != null)
					{
						OutString.Append(Separator);
					}
				}
				OutString.Append(String.Format("{0:X2}", Hex[i]));
			}
			return OutString.ToString();
		}

		/// <summary>
		/// Only the first MaxLen bytes are checked. An array that is null, empty or all zero counts
		/// as empty.
		/// </summary>
		public static bool IsNullOrEmpty(byte[] Hex, int MaxLen)
		{
			if (Hex == null)
			{
				return true;
			}
			for (int i = 0; i < MaxLen && i < Hex.Length; i++)
			{
				if (Hex[i] != 0)
				{
					return false;
				}
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
