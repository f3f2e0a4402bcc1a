/*
 * Shows the records of a TraceMain in a virtual ListView, with the selected record's decoded lines
 * below. m_Visible maps list rows to record indices and m_Checked counts the records already
 * tested, so AddRecords tests only new ones while ApplyFilter clears both and tests all again.
 * Preferences flow from LoadSettings through InitAddressIds to ApplySettings, which rebuilds
 * columns and the parsed filter; the dialogs change them and call SaveSettings and ApplySettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonUtils;
using TracePrintGenerated;
using Wrapper.TracePrint;

namespace Wrapper.Trace
{
	/// <summary>
	/// The record list of the trace (time, id, the address columns chosen, the record's first
	/// line) above the selected record decoded. The address filter of the preferences narrows the
	/// list; the preferences are kept in TraceViewer.xml in the settings folder.
	/// </summary>
	public class TraceViewer : UserControl, ITraceChild
	{
		public Font m_Font;
		public TraceViewerPref m_Preferences;

		private TraceMain m_TraceMain;
		private SplitContainer m_Split;
		private ListView m_List;
		private TextBox m_Text;
		private Label m_Status;
		/// <summary>
		/// Record index of each list row, ascending, since records are tested in order.
		/// </summary>
		private List<int> m_Visible = new List<int>();
		/// <summary>
		/// How many records of TraceMain.Records have been tested; AddVisible resumes here.
		/// </summary>
		private int m_Checked;
		/// <summary>
		/// Address slots shown as columns, in column order after Time and Id;
		/// List_RetrieveVirtualItem adds one subitem per entry in this order.
		/// </summary>
		private List<KerDefinesTraceAddresses> m_Columns = new List<KerDefinesTraceAddresses>();
		private List<List<int>> m_AddressFilter;

		public TraceViewer()
		{
			m_Preferences = new TraceViewerPref();
			m_Font = m_Preferences.m_FontParam.GetFont();

			m_List = new ListView();
			m_List.Dock = DockStyle.Fill;
			m_List.View = View.Details;
			m_List.FullRowSelect = true;
			m_List.HideSelection = false;
			m_List.MultiSelect = false;
			m_List.VirtualMode = true;
			m_List.Name = "Records";
			m_List.RetrieveVirtualItem += List_RetrieveVirtualItem;
			m_List.SelectedIndexChanged += List_SelectedIndexChanged;

			m_Text = new TextBox();
			m_Text.Dock = DockStyle.Fill;
			m_Text.Multiline = true;
			m_Text.ReadOnly = true;
			m_Text.WordWrap = false;
			m_Text.ScrollBars = ScrollBars.Both;
			m_Text.Name = "Decoded";

			m_Split = new SplitContainer();
			m_Split.Dock = DockStyle.Fill;
			m_Split.Orientation = Orientation.Horizontal;
			m_Split.Panel1.Controls.Add(m_List);
			m_Split.Panel2.Controls.Add(m_Text);

			m_Status = new Label();
			m_Status.Dock = DockStyle.Bottom;
			m_Status.Height = 18;

			Controls.Add(m_Split);
			Controls.Add(m_Status);
			InitAddressIds();
			// m_TraceMain is still null here, so the filter pass adds no rows; Init fills the list
			// later.
			ApplySettings();
		}

		public TraceMain TraceMain
		{
			get { return m_TraceMain; }
		}

		/// <summary>
		/// Per address slot (KerDefinesTraceAddresses) the values a record must carry there, null
		/// where the slot is not filtered; null as a whole while the filter is off.
		/// </summary>
		public List<List<int>> AddressFilter
		{
			get { return m_AddressFilter; }
		}

		public int VisibleCount
		{
			get { return m_Visible.Count; }
		}

		public TraceRecord GetVisibleRecord(int i)
		{
			return (TraceRecord)m_TraceMain.Records[m_Visible[i]];
		}

		public TraceRecord SelectedRecord
		{
			get
			{
				// The second test covers a selection left over after the list got shorter.
				if (m_List.SelectedIndices.Count == 0 || m_List.SelectedIndices[0] >= m_Visible.Count)
					return null;
				return GetVisibleRecord(m_List.SelectedIndices[0]);
			}
		}

		public string DecodedText
		{
			get { return m_Text.Text; }
		}

		public void SelectVisible(int i)
		{
			m_List.SelectedIndices.Clear();
			m_List.SelectedIndices.Add(i);
			m_List.EnsureVisible(i);
			ShowRecord(GetVisibleRecord(i));
		}

		/// <summary>
		/// Every named address slot has its entry in the preferences, so the filter can name it.
		/// </summary>
		private void InitAddressIds()
		{
			foreach (KerDefinesTraceAddresses A in Enum.GetValues(typeof(KerDefinesTraceAddresses)))
			{
				// Names already present are skipped, so calling this after each load adds only
				// slots missing from the stored file, with default settings.
				if (A == KerDefinesTraceAddresses.MAX || m_Preferences.FindAddressId(A.ToString()) != null)
					continue;
				TraceAddressIDFilter F = new TraceAddressIDFilter();
				F.Name = A.ToString();
				m_Preferences.AddAddressId(F);
			}
		}

		private static string SettingsFile()
		{
			// Without a storage folder LoadSettings keeps the current preferences and SaveSettings
			// writes nothing.
			if (WrapperMain.m_StorageDir == null)
				return null;
			return Path.Combine(WrapperMain.m_StorageDir, "TraceViewer.xml");
		}

		public void LoadSettings()
		{
			string File = SettingsFile();
			object Pref = null;
			// A missing or unreadable file leaves the preferences as they are.
			if (File != null && Serializer.Deserialize(typeof(TraceViewerPref), File, ref Pref) && Pref != null)
				m_Preferences = (TraceViewerPref)Pref;
			m_Font = m_Preferences.m_FontParam.GetFont();
			InitAddressIds();
			ApplySettings();
		}

		public void SaveSettings()
		{
			// The current font goes into the preferences first so the file carries it.
			m_Preferences.m_FontParam.SetFont(m_Font);
			string File = SettingsFile();
			if (File != null)
				Serializer.Serialize(typeof(TraceViewerPref), File, m_Preferences);
		}

		/// <summary>
		/// Takes the preferences in: font, row size (as the height of the list's small images),
		/// columns and the address filter.
		/// </summary>
		public void ApplySettings()
		{
			m_List.Font = m_Font;
			m_Text.Font = m_Font;
			ImageList Rows = m_List.SmallImageList;
			// The ListView's row height follows the small image height, so a 1 pixel wide image
			// list sets it; an m_ItemSize of 0 still gives rows 1 pixel high. The old list is
			// disposed only after the new one is in place.
			m_List.SmallImageList = new ImageList { ImageSize = new Size(1, Math.Max(1, m_Preferences.m_ItemSize)) };
			if (Rows != null)
				Rows.Dispose();
			m_List.BeginUpdate();
			m_List.Columns.Clear();
			m_Columns.Clear();
			// With no time format the width of entry 1 is used; otherwise the format's number
			// picks the entry.
			m_List.Columns.Add("Time", m_Preferences.m_TimeWidth[TimeType == TracePrintTimeFormat.None ? 1 : (int)TimeType]);
			m_List.Columns.Add("Id", m_Preferences.m_TraceRecTypeWidth);
			foreach (TraceAddressIDFilter F in m_Preferences.m_AddressIDs)
			{
				KerDefinesTraceAddresses A;
				// Entries whose name is no KerDefinesTraceAddresses value get no column.
				if (F.Active && Enum.TryParse(F.Name, out A))
				{
					m_Columns.Add(A);
					m_List.Columns.Add(F.Name, F.Width);
				}
			}
			m_List.Columns.Add("Record", 600);
			m_List.EndUpdate();
			// The list is refilled after the columns change, so rows are asked for again with the
			// new layout.
			ApplyFilter();
		}

		private TracePrintTimeFormat TimeType
		{
			get { return (TracePrintTimeFormat)m_Preferences.m_TimeType; }
		}

		/// <summary>
		/// Reads the filter texts of the address preferences (values separated by commas or
		/// spaces, hex where the address is shown in hex) and lists the records that pass. The
		/// selected record stays selected and shown while it is listed; else nothing is shown.
		/// </summary>
		public void ApplyFilter()
		{
			// The selected record's index, taken before m_Visible is cleared, so it can be
			// selected again if it still passes.
			int Selected = SelectedRecord == null ? -1 : m_Visible[m_List.SelectedIndices[0]];
			m_AddressFilter = null;
			if (m_Preferences.m_AddressFilterActive)
			{
				// The column check box (Active) plays no part here; every entry with filter text
				// and a known name filters.
				foreach (TraceAddressIDFilter F in m_Preferences.m_AddressIDs)
				{
					KerDefinesTraceAddresses A;
					if (F.Filter == null || F.Filter.Trim().Length == 0 || !Enum.TryParse(F.Name, out A))
						continue;
					List<int> Values = new List<int>();
					foreach (string S in F.Filter.Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
					{
						int V;
						// With Hex, "0x1A, 7" gives 26 and 7; without Hex "0x1A" becomes "1A",
						// fails to parse and is dropped. A text whose tokens all fail leaves an
						// empty value list, so no record carrying that slot passes.
						string T = S.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? S.Substring(2) : S;
						if (F.Hex ? int.TryParse(T, NumberStyles.AllowHexSpecifier, null, out V) : int.TryParse(T, out V))
							Values.Add(V);
					}
					if (m_AddressFilter == null)
						m_AddressFilter = new List<List<int>>(new List<int>[(int)KerDefinesTraceAddresses.MAX]);
					m_AddressFilter[(int)A] = Values;
				}
			}
			m_Visible.Clear();
			// Starting over from record 0 makes AddVisible test every record against the new
			// filter.
			m_Checked = 0;
			AddVisible();
			int At = m_Visible.IndexOf(Selected);
			if (At >= 0)
				SelectVisible(At);
			else
			{
				m_List.SelectedIndices.Clear();
				m_Text.Text = "";
			}
		}

		/// <summary>
		/// A record passes when, in every filtered slot, it carries one of the values; a record
		/// without the slot passes unless only matching records are wanted.
		/// </summary>
		public bool Passes(TraceRecordBase Rec)
		{
			if (m_AddressFilter == null)
				return true;
			// Addresses are filled on first use.
			if (Rec.Addresses == null)
				Rec.FillAddresses();
			for (int i = 0; i < m_AddressFilter.Count; i++)
			{
				if (m_AddressFilter[i] == null)
					continue;
				AddressCollection C = Rec.Addresses[i];
				// No value in the slot: with m_OnlyMatching the record fails, else this slot does
				// not count against it.
				if (C.Count == 0)
				{
					if (m_Preferences.m_OnlyMatching)
						return false;
					continue;
				}
				bool Found = false;
				for (int j = 0; j < C.Count && !Found; j++)
				{
					long? V = AddressValue(C.Addr[j]);
					Found = V.HasValue && m_AddressFilter[i].Contains((int)V.Value);
				}
				if (!Found)
					return false;
			}
			return true;
		}

		public static long? AddressValue(TraceRecordElementBaseType E)
		{
			// Ordinal elements give their number directly; other elements count when their text
			// reads as a whole number, and null or other text gives null, which never matches.
			if (E is TraceRecordElementOrdinal)
				return ((TraceRecordElementOrdinal)E).ValueLong;
			long V;
			if (E != null && long.TryParse(E.ToString(), out V))
				return V;
			return null;
		}

		private void AddVisible()
		{
			// From > 0 means rows were already listed, so this call appends; only then does auto
			// scrolling jump to the last row, not after a full rescan.
			int From = m_Checked;
			if (m_TraceMain != null)
			{
				ITraceRecordsContainer Records = m_TraceMain.Records;
				for (; m_Checked < Records.Count; m_Checked++)
				{
					if (Passes(Records[m_Checked]))
						m_Visible.Add(m_Checked);
				}
			}
			m_List.VirtualListSize = m_Visible.Count;
			m_List.Invalidate();
			ShowStatus();
			if (m_Preferences.m_AutoScrolling && m_Visible.Count > 0 && From > 0)
				m_List.EnsureVisible(m_Visible.Count - 1);
		}

		private void ShowStatus()
		{
			int Count = m_TraceMain == null ? 0 : m_TraceMain.Records.Count;
			// With the filter on this reads, say, "12 of 40 records (address filter)"; the total
			// counts all records, hidden ones too.
			m_Status.Text = m_AddressFilter == null ? string.Format("{0} records", Count) :
				string.Format("{0} of {1} records (address filter)", m_Visible.Count, Count);
		}

		private void List_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			TraceRecord Rec = GetVisibleRecord(e.ItemIndex);
			ListViewItem Item = new ListViewItem(Rec.FormatTime(TimeType));
			Item.SubItems.Add(IdName(Rec.Id));
			// Subitems must follow the column order: Time, Id, one per entry of m_Columns, then
			// Record.
			if (m_Columns.Count > 0 && Rec.Addresses == null)
				Rec.FillAddresses();
			foreach (KerDefinesTraceAddresses A in m_Columns)
			{
				AddressCollection C = Rec.Addresses[(int)A];
				TraceAddressIDFilter F = m_Preferences.FindAddressId(A.ToString());
				List<string> Values = new List<string>();
				for (int j = 0; j < C.Count; j++)
				{
					long? V = AddressValue(C.Addr[j]);
					if (V.HasValue)
						Values.Add(F.Hex ? V.Value.ToString("x" + F.Len) : V.Value.ToString());
				}
				Item.SubItems.Add(string.Join(",", Values));
			}
			string[] Lines = Lines_(Rec);
			Item.SubItems.Add(Lines.Length > 0 ? Lines[0] : "");
			e.Item = Item;
		}

		public static string IdName(short Id)
		{
			// An id with no KerDefinesTraceIds name prints as its number.
			if (Enum.IsDefined(typeof(KerDefinesTraceIds), (int)Id))
				return ((KerDefinesTraceIds)Id).ToString();
			return Id.ToString();
		}

		private string[] Lines_(TraceRecord Rec)
		{
			try
			{
				return m_TraceMain.GetLines(Rec);
			}
			catch (Exception E)
			{
				// A record that fails to print still gets a row and a text, showing the error.
				return new string[] { "Record cannot be printed: " + E.Message };
			}
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			TraceRecord Rec = SelectedRecord;
			if (Rec != null)
				ShowRecord(Rec);
		}

		private void ShowRecord(TraceRecord Rec)
		{
			List<string> Lines = new List<string>();
			// Head line: time, id name and the core id, 0 when the record has no core.
			Lines.Add(string.Format("{0}  {1}  core {2}", Rec.FormatTime(TimeType), IdName(Rec.Id), Rec.Core == null ? 0 : Rec.Core.Link.CoreId));
			foreach (string L in Lines_(Rec))
				Lines.Add(m_Preferences.m_TabifyBody ? Tabify(L) : L);
			m_Text.Text = string.Join("\r\n", Lines);
			// TraceMain passes the selection on to every child, this viewer included.
			m_TraceMain.SelectedRecordChanged(Rec);
		}

		/// <summary>
		/// A body line indented with tabs: one for the body, one per indent step of the line.
		/// </summary>
		private static string Tabify(string Line)
		{
			string Text = Line.TrimStart(' ');
			// Leading spaces count in whole indent steps: a line with two steps of spaces becomes
			// three tabs and its text; spaces short of a step are dropped with the rest.
			return new string('\t', 1 + (Line.Length - Text.Length) / TraceRecordPrintNode.Indent.Length) + Text;
		}

		#region Files

		/// <summary>
		/// Opens a trace file; a file that is not a trace is refused with a message.
		/// </summary>
		public bool LoadFile(string FileName, bool Append)
		{
			string Error;
			// TraceMain refuses unreadable or non-trace files without touching the records; on
			// success its AddRecords reaches this viewer's AddRecords, which lists the new rows.
			if (!m_TraceMain.LoadFile(FileName, Append, out Error))
			{
				MessageBox.Show(this, Error, "Trace", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			WrapperMain.m_ActTraceFile = FileName;
			if (WrapperMain.Inited && WrapperMain.Mode == DbMode.Login)
				WrapperMain.SetMode(DbMode.OfflineTrace);
			// The first listed record is selected, after an append too.
			if (m_Visible.Count > 0)
				SelectVisible(0);
			return true;
		}

		private void OpenFile(bool Append)
		{
			using (OpenFileDialog D = new OpenFileDialog())
			{
				D.Filter = "Trace files (*.trc)|*.trc|All files (*.*)|*.*";
				if (D.ShowDialog(this) == DialogResult.OK)
					LoadFile(D.FileName, Append);
			}
		}

		public void OfflineLogFromFileClick()
		{
			OpenFile(false);
		}

		public void AppendLogfromFileClick()
		{
			OpenFile(true);
		}

		public void SaveLogToFileClick()
		{
			using (SaveFileDialog D = new SaveFileDialog())
			{
				D.Filter = "Trace files (*.trc)|*.trc|All files (*.*)|*.*";
				if (D.ShowDialog(this) == DialogResult.OK)
					m_TraceMain.SaveFile(D.FileName, 0);
			}
		}

		/// <summary>
		/// The display settings (font, row height, tabified body) in a dialog.
		/// </summary>
		public void DisplaySettingsClick()
		{
			using (Form F = new Form())
			{
				Viewer.TraceViewerDisplaySettings S = new Viewer.TraceViewerDisplaySettings();
				S.TraceViewer = this;
				S.Dock = DockStyle.Fill;
				Button Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				F.Text = "Display settings";
				F.ClientSize = new Size(S.Width, S.Height + Ok.Height);
				F.Controls.Add(S);
				F.Controls.Add(Ok);
				F.AcceptButton = Ok;
				F.StartPosition = FormStartPosition.CenterParent;
				// The settings control starts from this viewer's values; on OK it writes them
				// back, then they are saved and applied. Closing any other way discards them.
				S.LoadSettings();
				if (F.ShowDialog(this) == DialogResult.OK)
				{
					S.SaveSettings();
					SaveSettings();
					ApplySettings();
				}
			}
		}

		#endregion

		#region ITraceChild

		public void Init(TraceMain a_TraceMain)
		{
			m_TraceMain = a_TraceMain;
			// LoadSettings ends in ApplySettings, so records the TraceMain already holds are
			// listed now.
			LoadSettings();
		}

		public void AddRecords()
		{
			AddVisible();
		}

		public void ClearRecords()
		{
			// Resetting m_Checked lets the next AddRecords start from the first record; the parsed
			// filter stays as it is.
			m_Visible.Clear();
			m_Checked = 0;
			m_List.VirtualListSize = 0;
			m_Text.Text = "";
			ShowStatus();
		}

		public void ModeChanged(DbMode Mode)
		{
		}

		public void InfoEvent(ITraceMainInfoEventType infoEventType, object[] pars)
		{
		}

		#endregion
	}
}
