/*
 * Builds the add dialogs in code. AddDialogBase lays out a two-column table of captions and inputs
 * inside a top-down flow panel, with the buttons docked below it. Subclasses add rows with AddRow
 * and wide controls with AddWide, and they add checks by overriding CheckInput. The OK button runs
 * CheckInput before it closes the dialog with OK. The ShowDialog overloads set the name-exists
 * note and the prefilled name before showing. AddCombo stands apart as a fixed-size form that
 * returns the chosen value in m_RetValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Add
{
	/// <summary>
	/// Base of the add dialogs: rows of caption and input, a line that tells that the name exists
	/// already (ShowDialog with first set), OK and Cancel. OK needs a name that matches textBox1's
	/// regular expression.
	/// </summary>
	public class AddDialogBase : Form
	{
		/// <summary>
		/// Public so callers can set its Regexp and read the name typed.
		/// </summary>
		public RegexpTextBox textBox1;
		protected TableLayoutPanel m_Rows;
		FlowLayoutPanel m_Main;
		protected Label m_Exists;

		public AddDialogBase(string caption_tag, string text_tag)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Text = National.GetText(caption_tag);
			m_Rows = new TableLayoutPanel();
			m_Rows.AutoSize = true;
			m_Rows.ColumnCount = 2;
			m_Rows.Padding = new Padding(8);
			m_Main = new FlowLayoutPanel();
			m_Main.FlowDirection = FlowDirection.TopDown;
			// With wrapping off, the rows table and every wide control stack in one column.
			m_Main.WrapContents = false;
			m_Main.AutoSize = true;
			m_Main.Dock = DockStyle.Fill;
			m_Main.Controls.Add(m_Rows);
			textBox1 = new RegexpTextBox();
			AddRow(text_tag, textBox1);
			m_Exists = new Label();
			m_Exists.AutoSize = true;
			m_Exists.ForeColor = Color.DarkRed;
			// The note spans both columns and follows the name row, so rows that subclasses add
			// later go below it.
			m_Rows.Controls.Add(m_Exists);
			m_Rows.SetColumnSpan(m_Exists, 2);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			// Right-to-left flow with Cancel added first places Cancel at the right edge and OK to
			// its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			Button cancel = new Button();
			cancel.Text = National.GetText("COMMON_CANCEL");
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = National.GetText("COMMON_OK");
			// OK has no fixed DialogResult. It sets one only when CheckInput passes, so invalid
			// input keeps the dialog open.
			ok.Click += delegate { if (CheckInput()) DialogResult = DialogResult.OK; };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(m_Main);
			// The buttons are added after m_Main, so they are docked first. The Fill panel then
			// takes only the space above them.
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		protected void AddRow(string tag, Control control)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			label.Text = tag == null ? "" : National.GetText(tag);
			// Every input is 220 pixels wide. A null tag leaves the caption cell empty.
			control.Width = 220;
			// Each call fills exactly one row of the two-column table. Code that adds to m_Rows
			// directly must also add in pairs, or later cells shift columns.
			m_Rows.Controls.Add(label);
			m_Rows.Controls.Add(control);
		}

		/// <summary>
		/// A control as wide as the dialog, below the rows and above the buttons (a cell spanning
		/// the rows' columns does not widen them under Mono, which cut it off).
		/// </summary>
		protected void AddWide(Control control)
		{
			m_Main.Controls.Add(control);
		}

		protected virtual bool CheckInput()
		{
			// An empty name fails before the regular expression is tried.
			return textBox1.Text.Length > 0 && textBox1.IsValid();
		}

		public DialogResult ShowDialog(bool first)
		{
			// first true shows the name-exists text and false clears it. Without clearing, a note
			// from an earlier showing of the same dialog would stay.
			m_Exists.Text = first ? National.GetText("COMMON_TITLE_EXIST") : "";
			return ShowDialog();
		}

		public DialogResult ShowDialog(bool first, string text)
		{
			// Null never changes the name. An empty text replaces it only when first is true. So
			// ShowDialog(true, "") clears the box, while ShowDialog(false, "") keeps what the user
			// typed.
			if (text != null && (first || text != ""))
				textBox1.Text = text;
			return ShowDialog(first);
		}
	}

	/// <summary>
	/// Asks for a name that matches Regexp.
	/// </summary>
	public class StdRegexpName : AddDialogBase
	{
		public StdRegexpName()
			: base(null, "COMMON_TITLE")
		{
		}

		public string Regexp
		{
			// The expression belongs to textBox1 itself, which CheckInput tests through IsValid.
			get { return textBox1.Regexp; }
			set { textBox1.Regexp = value; }
		}
	}

	/// <summary>
	/// Asks for a name and one of the given types (comboBox1).
	/// </summary>
	public class AddNameType : AddDialogBase
	{
		public ComboBox comboBox1;

		public AddNameType(List<CCAddNameTypeItem> items, string caption_tag, string text_tag)
			: this(items, caption_tag, text_tag, null, 0)
		{
		}

		public AddNameType(List<CCAddNameTypeItem> items, string caption_tag, string text_tag, string type_tag)
			: this(items, caption_tag, text_tag, type_tag, 0)
		{
		}

		public AddNameType(List<CCAddNameTypeItem> items, string caption_tag, string text_tag, int selected)
			: this(items, caption_tag, text_tag, null, selected)
		{
		}

		/// <summary>
		/// All the public overloads end here. A null type_tag gives the COMMON_TYPE caption.
		/// </summary>
		private AddNameType(List<CCAddNameTypeItem> items, string caption_tag, string text_tag, string type_tag, int selected)
			: base(caption_tag, text_tag)
		{
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (CCAddNameTypeItem item in items)
				comboBox1.Items.Add(item);
			// An index past the end leaves nothing chosen. With 3 items and selected 3, CheckInput
			// refuses OK until the user picks a type.
			if (selected < comboBox1.Items.Count)
				comboBox1.SelectedIndex = selected;
			// The type row follows the exists note, so it appears below the name row.
			AddRow(type_tag == null ? "COMMON_TYPE" : type_tag, comboBox1);
		}

		protected override bool CheckInput()
		{
			return base.CheckInput() && comboBox1.SelectedItem != null;
		}
	}

	/// <summary>
	/// Chooses one of the items; m_RetValue is its value, -1 when none is chosen.
	/// </summary>
	public class AddCombo : Form
	{
		public ComboBox comboBox1;
		/// <summary>
		/// Stays -1 on Cancel, because only the OK handler assigns it.
		/// </summary>
		public decimal m_RetValue = -1;

		public AddCombo(List<CCAddComboItem> items, string caption_tag)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Text = National.GetText(caption_tag);
			// Unlike the other dialogs, this form has a fixed client size, with controls at
			// absolute positions.
			ClientSize = new Size(260, 70);
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.SetBounds(10, 10, 240, 21);
			foreach (CCAddComboItem item in items)
				comboBox1.Items.Add(item);
			if (comboBox1.Items.Count > 0)
				comboBox1.SelectedIndex = 0;
			Button ok = new Button();
			ok.Text = National.GetText("COMMON_OK");
			ok.SetBounds(94, 40, 75, 23);
			ok.Click += delegate {
				// An empty list leaves SelectedItem null, so OK still closes the dialog but
				// returns -1.
				m_RetValue = comboBox1.SelectedItem == null ? -1 : ((CCAddComboItem)comboBox1.SelectedItem).m_Value;
				DialogResult = DialogResult.OK;
			};
			Button cancel = new Button();
			cancel.Text = National.GetText("COMMON_CANCEL");
			cancel.SetBounds(175, 40, 75, 23);
			cancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { comboBox1, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}

	/// <summary>
	/// Asks for a new station: its name, its user (comboBox1; fixed when the user is given) and
	/// its class and contact (StationAddProp, limited to the allowed classes).
	/// </summary>
	public class AddStation : AddDialogBase
	{
		public ComboBox comboBox1;
		StationAddProp m_Prop;

		public AddStation(DbAccessor accessor, CCAddComboItem user, int station_class)
			: base("STATIONS_0", "COMMON_TITLE")
		{
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			// A given user is the only entry, and disabling the box keeps it as the choice.
			if (user != null) {
				comboBox1.Items.Add(user);
				comboBox1.Enabled = false;
			}
			else {
				DataTable users = accessor.GetTable("CCT_USERS");
				if (users != null)
					foreach (DataRow row in users.Rows)
						if (row.RowState != DataRowState.Deleted)
							comboBox1.Items.Add(new CCAddComboItem((string)row["Name"], Convert.ToDecimal(row["Id"])));
			}
			if (comboBox1.Items.Count > 0)
				comboBox1.SelectedIndex = 0;
			// The user row comes after the exists note, below the name row.
			AddRow("USERS_0", comboBox1);
			m_Prop = new StationAddProp();
			m_Prop.AllowedClasses = station_class;
			m_Prop.Accessor = accessor;
			// The panel is not built through AddRow, so its texts are set here in one pass.
			National.SetTexts(m_Prop);
			AddWide(m_Prop);
		}

		public string StationName { get { return textBox1.Text; } }
		/// <summary>
		/// Returns -1 when no user is listed, for example when the user table is missing or empty.
		/// </summary>
		public decimal User { get { return comboBox1.SelectedItem == null ? -1 : ((CCAddComboItem)comboBox1.SelectedItem).m_Value; } }
		public string Class { get { return m_Prop.Class; } }
		public string ContactpInfo { get { return m_Prop.ContactpInfo; } }
		public string ContactScheme { get { return m_Prop.ContactScheme; } }
		public decimal ContactPrefix { get { return m_Prop.ContactPrefix; } }
		public bool ResendSms { get { return m_Prop.ResendSms; } }
	}

	/// <summary>
	/// Asks for a new user (textBox1) with its key (textBox2, key parameters comboBox1, key
	/// pattern checkBox18/regexpTextBox1), terminal (checkBox17/textBox18) and up to five stations:
	/// two normal (checkBox2, checkBox3), one SIP (checkBox4) and two external (checkBox5,
	/// checkBox6), each with name, contact, prefix and, but for the normal ones, resending.
	/// </summary>
	public class AddUser : AddDialogBase
	{
		public TextBox textBox2, textBox3, textBox4, textBox7, textBox8, textBox10, textBox11;
		public TextBox textBox13, textBox14, textBox16, textBox17, textBox18;
		public ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6;
		public CheckBox checkBox2, checkBox3, checkBox4, checkBox5, checkBox6;
		public CheckBox checkBox9, checkBox10, checkBox11, checkBox17, checkBox18;
		public RegexpTextBox regexpTextBox1;
		GroupBox m_Stations;

		public AddUser(DbAccessor accessor)
			: base("USERS_0", "COMMON_TITLE")
		{
			textBox2 = new TextBox();
			AddRow("USERS_KEY", textBox2);
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow("USERS_KEY_PARAMS", comboBox1);
			checkBox18 = new CheckBox();
			checkBox18.Text = National.GetText("USERS_KEY_REGEXP");
			regexpTextBox1 = new RegexpTextBox();
			// The key-pattern tick and its text box fill one row of the two-column table directly,
			// as the terminal row below does.
			m_Rows.Controls.Add(checkBox18);
			m_Rows.Controls.Add(regexpTextBox1);
			checkBox17 = new CheckBox();
			checkBox17.Text = National.GetText("USERS_TERMINAL");
			textBox18 = new TextBox();
			m_Rows.Controls.Add(checkBox17);
			m_Rows.Controls.Add(textBox18);

			m_Stations = new GroupBox();
			m_Stations.Text = National.GetText("STATIONS_0");
			m_Stations.AutoSize = true;
			TableLayoutPanel t = new TableLayoutPanel();
			t.AutoSize = true;
			t.ColumnCount = 5;
			// Five columns: the tick with the class, name, contact, prefix and resend. The header
			// cell above the ticks is empty.
			t.Location = new Point(3, 16);
			foreach (string tag in new string[] { "", "COMMON_TITLE", "STATIONS_CONTACT", "STATIONS_PREFIX", "STATIONS_RESEND" }) {
				Label l = new Label();
				l.AutoSize = true;
				l.Text = tag == "" ? "" : National.GetText(tag);
				t.Controls.Add(l);
			}
			// The prefix table is read once and shared by all five prefix lists. A null table
			// leaves each list with only the none entry.
			DataTable prefixes = accessor.GetTable("CCT_PREFIXES");
			checkBox2 = StationRow(t, "STATIONS_CLASS_NORMAL", out textBox4, out textBox3, out comboBox2, prefixes, false);
			checkBox3 = StationRow(t, "STATIONS_CLASS_NORMAL", out textBox8, out textBox7, out comboBox3, prefixes, false);
			checkBox4 = StationRow(t, "STATIONS_CLASS_SIP", out textBox11, out textBox10, out comboBox4, prefixes, true);
			// With resend true, the last control StationRow adds is the resend checkbox, so it is
			// taken from the end of the table: SIP here, then the two external rows.
			checkBox9 = (CheckBox)t.Controls[t.Controls.Count - 1];
			checkBox5 = StationRow(t, "STATIONS_CLASS_EXTERNAL", out textBox14, out textBox13, out comboBox5, prefixes, true);
			checkBox10 = (CheckBox)t.Controls[t.Controls.Count - 1];
			checkBox6 = StationRow(t, "STATIONS_CLASS_EXTERNAL", out textBox17, out textBox16, out comboBox6, prefixes, true);
			checkBox11 = (CheckBox)t.Controls[t.Controls.Count - 1];
			m_Stations.Controls.Add(t);
			AddWide(m_Stations);
		}

		private CheckBox StationRow(TableLayoutPanel t, string tag, out TextBox name, out TextBox contact,
			out ComboBox prefix, DataTable prefixes, bool resend)
		{
			CheckBox check = new CheckBox();
			check.Text = National.GetText(tag);
			check.AutoSize = true;
			name = new TextBox();
			contact = new TextBox();
			prefix = new ComboBox();
			prefix.DropDownStyle = ComboBoxStyle.DropDownList;
			// "none" (-1) first, as in a station's contact (CCControlsContact)
			prefix.Items.Add(new CCAddComboItem(National.GetText("COMMON_NONE"), -1m));
			if (prefixes != null)
				foreach (DataRow row in prefixes.Rows)
					if (row.RowState != DataRowState.Deleted)
						prefix.Items.Add(new CCAddComboItem((string)row["Name"], Convert.ToDecimal(row["Id"])));
			prefix.SelectedIndex = 0;
			// The add order fixes the offsets CheckInput relies on: name at the tick's index + 1,
			// contact at + 2 and prefix at + 3.
			t.Controls.AddRange(new Control[] { check, name, contact, prefix });
			// For normal rows, a label fills the fifth cell so the next row starts in the first
			// column again.
			Control last = resend ? (Control)new CheckBox() : new Label();
			t.Controls.Add(last);
			return check;
		}

		protected override bool CheckInput()
		{
			// A ticked station needs its name and a prefix.
			foreach (CheckBox c in new CheckBox[] { checkBox2, checkBox3, checkBox4, checkBox5, checkBox6 }) {
				TableLayoutPanel t = (TableLayoutPanel)c.Parent;
				// The five header labels take indexes 0 to 4. So the first station's tick is at
				// index 5, its name at 6 and its prefix at 8, and the second station's tick is at
				// 10.
				int i = t.Controls.GetChildIndex(c);
				if (c.Checked && (t.Controls[i + 1].Text == "" || ((ComboBox)t.Controls[i + 3]).SelectedItem == null))
					return false;
			}
			// A ticked key pattern needs a non-empty pattern, and the base name check must pass as
			// well.
			return base.CheckInput() && (!checkBox18.Checked || regexpTextBox1.Text != "");
		}

		/// <summary>
		/// state keeps between the calls whether the stations are shown.
		/// </summary>
		public DialogResult ShowDialog(bool first, ref bool state, string text)
		{
			m_Stations.Visible = state;
			// The two-argument overload sets the name and the exists note as it does for the other
			// dialogs.
			DialogResult result = ShowDialog(first, text);
			state = m_Stations.Visible;
			return result;
		}
	}
}
