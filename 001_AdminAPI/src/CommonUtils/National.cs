using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CommonUtils {
	/// <summary>
	/// One language read from the language file, with its texts by tag.
	/// </summary>
	public class NationalItem : NationalItemDef {
		public Dictionary<string, string> m_Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public override string ToString() {
			return Name;
		}
	}

	/// <summary>
	/// Localisation of the programs. LoadLanguages reads the language file (plain text, UTF-8):
	/// <code>
	/// ; a line starting with ; or # is a comment
	/// [En|English|en-GB]   starts the texts of a language: id, name shown in menus, culture
	/// TREE_HW=Hardware     tag=text; the tag is trimmed and matched without regard to case,
	///                      the text is taken as it stands after the first '='
	/// </code>
	/// In a text, \n stands for a new line, \t for a tab and \\ for a backslash. A later [En]
	/// continues language En (name and culture are kept from its first header); a tag given twice
	/// keeps the later text. GetText of a tag the current language lacks gives "err(TAG)".
	/// </summary>
	public static class National {
		public delegate void LanguageChanged(string lang_id);

		/// <summary>
		/// Raised by SwitchLanguage after the texts of the open forms were set again.
		/// </summary>
		public static event LanguageChanged OnLanguageChanged;

		/// <summary>
		/// The languages of the language file, in file order.
		/// </summary>
		public static List<NationalItem> m_Langs = new List<NationalItem>();

		/// <summary>
		/// True while SwitchLanguage sets texts and raises OnLanguageChanged, so that lists filled
		/// again meanwhile do not take it as a change made by the user.
		/// </summary>
		public static bool m_ChangingList;

		static NationalItem m_Current;
		static ToolTip m_ToolTip;
		static Dictionary<ToolStripButton, string> m_StripButtons = new Dictionary<ToolStripButton, string>();

		/// <summary>
		/// True once a language file with at least one language was read.
		/// </summary>
		public static bool Inited {
			get { return m_Langs.Count > 0; }
		}

		/// <summary>
		/// Id of the current language ("En", "Cz"); the programs use it as the two-letter language
		/// name (e.g. in image names such as port_avl_cz.png).
		/// </summary>
		public static string TwoLetterISOLanguageName {
			get { return Current != null ? Current.Id : ""; }
		}

		/// <summary>
		/// Culture of the current language, for dates and numbers.
		/// </summary>
		public static CultureInfo Culture {
			get {
				if (Current == null || Current.Culture.Length == 0)
					return CultureInfo.CurrentCulture;
				try {
					return CultureInfo.GetCultureInfo(Current.Culture);
				}
				catch (ArgumentException) {
					return CultureInfo.InvariantCulture;
				}
			}
		}

		/// <summary>
		/// Current language; before any SwitchLanguage it is the first language of the file.
		/// </summary>
		static NationalItem Current {
			get {
				if (m_Current == null && m_Langs.Count > 0)
					m_Current = m_Langs[0];
				return m_Current;
			}
		}

		/// <summary>
		/// Reads the language file. A relative name not found in the working directory is looked
		/// for beside the program. A missing file leaves no languages, so every text is "err(TAG)".
		/// </summary>
		public static void LoadLanguages(string fileName) {
			m_Langs = new List<NationalItem>();
			m_Current = null;
			string path = fileName;
			if (!Path.IsPathRooted(path) && !File.Exists(path))
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			if (!File.Exists(path)) {
				System.Diagnostics.Trace.WriteLine("National: language file not found: " + fileName);
				return;
			}

			NationalItem lang = null;
			foreach (string raw in File.ReadAllLines(path, Encoding.UTF8)) {
				string line = raw.TrimStart();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#')
					continue;
				if (line[0] == '[') {
					string[] head = line.TrimEnd().TrimStart('[').TrimEnd(']').Split('|');
					string id = head[0].Trim();
					lang = m_Langs.Find(delegate(NationalItem l) { return l.Id == id; });
					if (lang == null) {
						lang = new NationalItem();
						lang.Id = id;
						lang.File = path;
						lang.Name = head.Length > 1 ? head[1].Trim() : id;
						lang.Culture = head.Length > 2 ? head[2].Trim() : "";
						m_Langs.Add(lang);
					}
					continue;
				}
				int eq = line.IndexOf('=');
				if (lang == null || eq <= 0)
					continue;
				lang.m_Texts[line.Substring(0, eq).Trim()] = Unescape(line.Substring(eq + 1));
			}
		}

		static string Unescape(string text) {
			if (text.IndexOf('\\') < 0)
				return text;
			StringBuilder sb = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length) {
					char n = text[i + 1];
					if (n == 'n') { sb.Append('\n'); i++; continue; }
					if (n == 't') { sb.Append('\t'); i++; continue; }
					if (n == '\\') { sb.Append('\\'); i++; continue; }
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Makes the language of the given id current. An id the file does not hold changes
		/// nothing. The open forms get their texts again, then OnLanguageChanged is raised.
		/// </summary>
		public static void SwitchLanguage(string lang_id) {
			NationalItem lang = m_Langs.Find(delegate(NationalItem l) { return string.Equals(l.Id, lang_id, StringComparison.OrdinalIgnoreCase); });
			if (lang != null)
				SwitchLanguage(lang);
		}

		public static void SwitchLanguage(NationalItem lang) {
			if (lang == null)
				return;
			m_Current = lang;
			foreach (KeyValuePair<ToolStripButton, string> b in m_StripButtons)
				b.Key.Checked = string.Equals(b.Value, lang.Id, StringComparison.OrdinalIgnoreCase);
			m_ChangingList = true;
			try {
				foreach (Form form in Application.OpenForms) {
					SetText(form);
					SetTexts(form.Controls);
				}
				if (OnLanguageChanged != null)
					OnLanguageChanged(lang.Id);
			}
			finally {
				m_ChangingList = false;
			}
		}

		/// <summary>
		/// Text of the tag in the current language; "err(TAG)" when it has none, "" for no tag.
		/// </summary>
		public static string GetText(string tag) {
			if (string.IsNullOrEmpty(tag))
				return "";
			string text;
			if (Current != null && Current.m_Texts.TryGetValue(tag, out text))
				return text;
			return "err(" + tag + ")";
		}

		public static bool TextExists(string tag) {
			return tag != null && Current != null && Current.m_Texts.ContainsKey(tag);
		}

		/// <summary>
		/// Ordinal number in the current language: the text ORDINAL_1, ORDINAL_2 or ORDINAL_3 by
		/// the last digit where the language has it (not for 11 to 13), else ORDINAL; {0} is the
		/// number.
		/// </summary>
		public static string GetOrdinal(int n) {
			string tag = "ORDINAL";
			int last = Math.Abs(n) % 10;
			int teens = Math.Abs(n) % 100;
			if (last >= 1 && last <= 3 && (teens < 11 || teens > 13) && TextExists("ORDINAL_" + last))
				tag = "ORDINAL_" + last;
			if (!TextExists(tag))
				return n.ToString();
			return string.Format(GetText(tag), n);
		}

		/// <summary>
		/// Tooltip that SetText/SetTexts fill from the "Hint" tags.
		/// </summary>
		public static void SetToolTip(ToolTip toolTip) {
			m_ToolTip = toolTip;
		}

		/// <summary>
		/// Sets the text of the control itself from its Tag. An INational control sets its own texts.
		/// A tag ending in "Hint", and the tag of an input box, only give the tooltip; a tag whose
		/// tag+"Hint" has a text gives that as the tooltip too.
		/// </summary>
		public static void SetText(Control control) {
			if (control == null)
				return;
			if (control is INational) {
				((INational)control).ChangeLanguage();
				return;
			}
			string tag = control.Tag as string;
			if (string.IsNullOrEmpty(tag))
				return;
			bool input = control is TextBoxBase || control is ListControl || control is UpDownBase || control is DateTimePicker;
			if (tag.EndsWith("Hint", StringComparison.OrdinalIgnoreCase)) {
				if (m_ToolTip != null && TextExists(tag))
					m_ToolTip.SetToolTip(control, GetText(tag));
				return;
			}
			if (!input)
				control.Text = GetText(tag);
			if (m_ToolTip != null && TextExists(tag + "Hint"))
				m_ToolTip.SetToolTip(control, GetText(tag + "Hint"));
		}

		/// <summary>
		/// Sets the texts of the control and of all controls and menu items inside it.
		/// </summary>
		public static void SetTexts(Control control) {
			if (control == null)
				return;
			SetText(control);
			if (control is INational)
				return;
			if (control is ToolStrip)
				SetTexts(((ToolStrip)control).Items);
			else if (control.ContextMenuStrip != null)
				SetTexts(control.ContextMenuStrip.Items);
			if (control is ListView) {
				foreach (ColumnHeader col in ((ListView)control).Columns)
					if (col.Tag is string && ((string)col.Tag).Length > 0)
						col.Text = GetText((string)col.Tag);
			}
			SetTexts(control.Controls);
		}

		public static void SetTexts(Control.ControlCollection controls) {
			foreach (Control c in controls)
				SetTexts(c);
		}

		public static void SetTexts(ToolStripItemCollection items) {
			foreach (ToolStripItem item in items) {
				string tag = item.Tag as string;
				if (!string.IsNullOrEmpty(tag)) {
					item.Text = GetText(tag);
					if (TextExists(tag + "Hint"))
						item.ToolTipText = GetText(tag + "Hint");
				}
				if (item is ToolStripDropDownItem)
					SetTexts(((ToolStripDropDownItem)item).DropDownItems);
			}
		}

		/// <summary>
		/// Fills a menu with the languages; a click switches to the language.
		/// </summary>
		public static void FeedSubMenu(ToolStripItemCollection items) {
			items.Clear();
			foreach (NationalItem lang in m_Langs) {
				ToolStripMenuItem item = new ToolStripMenuItem(lang.Name);
				NationalItem l = lang;
				item.Checked = lang == Current;
				item.Click += delegate(object sender, EventArgs e) {
					foreach (ToolStripItem i in items)
						if (i is ToolStripMenuItem)
							((ToolStripMenuItem)i).Checked = i == sender;
					SwitchLanguage(l);
				};
				items.Add(item);
			}
		}

		/// <summary>
		/// A click on the button switches to the language; the button is checked while it is current.
		/// </summary>
		public static void AssignStripButton(ToolStripButton button, string lang_id) {
			if (!m_StripButtons.ContainsKey(button))
				button.Click += delegate(object sender, EventArgs e) { SwitchLanguage(m_StripButtons[button]); };
			m_StripButtons[button] = lang_id;
			button.Checked = string.Equals(TwoLetterISOLanguageName, lang_id, StringComparison.OrdinalIgnoreCase);
		}
	}
}
