using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils {
	/// <summary>
	/// Edit box for an IPv4 address: four fields of 0..255 separated by dots. A field may be left
	/// empty; Text is "a.b.c.d" with empty fields left empty (a blank address gives "...").
	/// Typing a dot or three digits moves to the next field.
	/// </summary>
	public class IpAddress : UserControl {
		/// <summary>
		/// Raised when the user changes a field: its index (0 is the first octet) and new text.
		/// </summary>
		public class FieldChangedEventArgs : EventArgs {
			public readonly int FieldIndex;
			public readonly string Text;

			public FieldChangedEventArgs(int fieldIndex, string text) {
				FieldIndex = fieldIndex;
				Text = text;
			}
		}

		public event EventHandler<FieldChangedEventArgs> FieldChanged;

		TextBox[] m_Fields = new TextBox[4];
		Label[] m_Dots = new Label[3];
		bool m_Setting;
		bool m_AutoHeight = true;

		public IpAddress() {
			SuspendLayout();
			BackColor = SystemColors.Window;
			for (int i = 0; i < 4; i++) {
				TextBox tb = new TextBox();
				tb.BorderStyle = BorderStyle.None;
				tb.MaxLength = 3;
				tb.TextAlign = HorizontalAlignment.Center;
				tb.Tag = i;
				tb.KeyPress += new KeyPressEventHandler(Field_KeyPress);
				tb.TextChanged += new EventHandler(Field_TextChanged);
				m_Fields[i] = tb;
				Controls.Add(tb);
				if (i < 3) {
					Label dot = new Label();
					dot.Text = ".";
					dot.AutoSize = false;
					dot.TextAlign = ContentAlignment.MiddleCenter;
					m_Dots[i] = dot;
					Controls.Add(dot);
				}
			}
			Size = new Size(100, 20);
			ResumeLayout(false);
			LayoutFields();
		}

		/// <summary>
		/// The height follows the font when set.
		/// </summary>
		[DefaultValue(true)]
		public bool AutoHeight {
			get { return m_AutoHeight; }
			set { m_AutoHeight = value; LayoutFields(); }
		}

		[DefaultValue(false)]
		public bool ReadOnly {
			get { return m_Fields[0].ReadOnly; }
			set {
				foreach (TextBox tb in m_Fields) {
					tb.ReadOnly = value;
					tb.BackColor = BackColor;
				}
			}
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text {
			get {
				return m_Fields[0].Text + "." + m_Fields[1].Text + "." + m_Fields[2].Text + "." + m_Fields[3].Text;
			}
			set {
				string[] parts = (value ?? "").Split('.');
				m_Setting = true;
				for (int i = 0; i < 4; i++)
					m_Fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
				m_Setting = false;
			}
		}

		/// <summary>
		/// True when every field is empty.
		/// </summary>
		[Browsable(false)]
		public bool Blank {
			get {
				foreach (TextBox tb in m_Fields)
					if (tb.Text.Length > 0)
						return false;
				return true;
			}
		}

		/// <summary>
		/// True when the address is 0.0.0.0 (empty fields count as 0).
		/// </summary>
		[Browsable(false)]
		public bool Zeros {
			get {
				foreach (byte b in GetAddressBytes())
					if (b != 0)
						return false;
				return true;
			}
		}

		public void Clear() {
			m_Setting = true;
			foreach (TextBox tb in m_Fields)
				tb.Text = "";
			m_Setting = false;
		}

		/// <summary>
		/// The four octets, first octet first; an empty or invalid field gives 0.
		/// </summary>
		public byte[] GetAddressBytes() {
			byte[] addr = new byte[4];
			for (int i = 0; i < 4; i++) {
				byte b;
				if (byte.TryParse(m_Fields[i].Text, out b))
					addr[i] = b;
			}
			return addr;
		}

		public void SetAddressBytes(byte[] addr) {
			m_Setting = true;
			for (int i = 0; i < 4; i++)
				m_Fields[i].Text = addr != null && i < addr.Length ? addr[i].ToString() : "";
			m_Setting = false;
		}

		/// <summary>
		/// Address of a 20-byte address block of the exchange (family 4, octets reversed in bytes
		/// 4 to 7), as FastDataGridIpAddr shows it.
		/// </summary>
		public static string PrintIpAddressVer4(byte[] addr) {
			return FastDataGridIpAddr.GetIpAddress(addr);
		}

		/// <summary>
		/// The fields follow the control's size (LayoutFields): the form's font scaling scales the
		/// control, not the fields a second time.
		/// </summary>
		protected override bool ScaleChildren {
			get { return false; }
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			LayoutFields();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			LayoutFields();
		}

		protected override void OnBackColorChanged(EventArgs e) {
			base.OnBackColorChanged(e);
			if (m_Fields[3] == null)
				return;
			foreach (TextBox tb in m_Fields)
				tb.BackColor = BackColor;
			foreach (Label dot in m_Dots)
				dot.BackColor = BackColor;
		}

		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);
			foreach (TextBox tb in m_Fields)
				tb.Enabled = Enabled;
		}

		void LayoutFields() {
			if (m_Fields[3] == null)
				return;
			if (m_AutoHeight) {
				int h = Font.Height + 4 + (Height - ClientSize.Height);
				if (Height != h)
					Height = h;
			}
			int dotWidth = 6;
			int fieldWidth = Math.Max(8, (ClientSize.Width - 3 * dotWidth) / 4);
			int top = Math.Max(0, (ClientSize.Height - m_Fields[0].Height) / 2);
			int x = 0;
			for (int i = 0; i < 4; i++) {
				m_Fields[i].SetBounds(x, top, fieldWidth, m_Fields[i].Height);
				x += fieldWidth;
				if (i < 3) {
					m_Dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
					x += dotWidth;
				}
			}
		}

		void Field_KeyPress(object sender, KeyPressEventArgs e) {
			TextBox tb = (TextBox)sender;
			int i = (int)tb.Tag;
			if (e.KeyChar == '.') {
				e.Handled = true;
				// a dot right after the move to this field (its text still wholly selected) is the
				// one that ends the field before: it moves no further
				if (i < 3 && tb.Text.Length > 0 && tb.SelectionLength < tb.Text.Length)
					NextField(i);
				return;
			}
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Moves to the next field with its text selected, so that typing replaces it.
		/// </summary>
		void NextField(int i) {
			m_Fields[i + 1].Focus();
			m_Fields[i + 1].SelectAll();
		}

		void Field_TextChanged(object sender, EventArgs e) {
			TextBox tb = (TextBox)sender;
			int i = (int)tb.Tag;
			int value;
			if (int.TryParse(tb.Text, out value) && value > 255)
				tb.Text = "255";
			if (m_Setting)
				return;
			if (tb.Text.Length == 3 && i < 3 && tb.Focused)
				NextField(i);
			if (FieldChanged != null)
				FieldChanged(this, new FieldChangedEventArgs(i, tb.Text));
		}
	}
}
