using System;
using System.Collections.Generic;
using System.IO;
using Wrapper.Trace;

namespace Wrapper.TracePrint
{
	/// <summary>
	/// The trace of the program: the descriptors and the printer, the records read from files or
	/// from the exchange, and the views (ITraceChild) that show them.
	/// </summary>
	public class TraceMain
	{
		/// <summary>
		/// Name of the trace settings file in the settings folder.
		/// </summary>
		public string IniFileName = "TraceMain.xml";
		public bool OfflineTrace;
		public string FileName;

		private TraceDescriptors m_Descriptors;
		private TraceRecordPrinter m_Printer;
		private TraceStreamReader m_Reader;
		private List<ITraceChild> m_Children = new List<ITraceChild>();
		private DbMode m_Mode = DbMode.Login;

		public TraceDescriptors Descriptors
		{
			get
			{
				if (m_Descriptors == null)
					Init();
				return m_Descriptors;
			}
		}

		public TraceRecordPrinter Printer
		{
			get
			{
				if (m_Printer == null)
					Init();
				return m_Printer;
			}
		}

		public TraceStreamReader Reader
		{
			get
			{
				if (m_Reader == null)
					Init();
				return m_Reader;
			}
		}

		public ITraceRecordsContainer Records
		{
			get { return Reader; }
		}

		/// <summary>
		/// Builds the descriptors from the generated tables and lets every module registrar put in
		/// its formatters. Runs once.
		/// </summary>
		public void Init()
		{
			if (m_Descriptors != null)
				return;
			m_Descriptors = new TraceDescriptors(this);
			new TracePrintRegistrar(m_Descriptors).RegisterAll();
			m_Printer = new TraceRecordPrinter(this);
			m_Reader = new TraceStreamReader(this);
		}

		public void AddTraceChild(ITraceChild Child)
		{
			if (m_Children.Contains(Child))
				return;
			m_Children.Add(Child);
			Child.Init(this);
		}

		/// <summary>
		/// Reads Length bytes of records from Data. Clear drops the records shown before; Online
		/// marks records that come from the exchange.
		/// </summary>
		public int AddRecords(Stream Data, int Length, bool Clear, bool Online, string FileName)
		{
			if (Clear)
				ClearRecords();
			if (!Online)
			{
				OfflineTrace = true;
				this.FileName = FileName;
			}
			int Added = Reader.Read(Data, Length);
			if (Added > 0)
			{
				foreach (ITraceChild C in m_Children)
					C.AddRecords();
			}
			return Added;
		}

		/// <summary>
		/// Opens a trace file, replacing the records (or after them when Append). A file that is
		/// not a trace stream is refused: Error tells why and nothing changes.
		/// </summary>
		public bool LoadFile(string Path, bool Append, out string Error)
		{
			byte[] Data;
			try
			{
				Data = File.ReadAllBytes(Path);
			}
			catch (Exception E)
			{
				Error = E.Message;
				return false;
			}
			if (!TraceStreamReader.IsTraceStream(Data, Data.Length))
			{
				Error = string.Format("'{0}' is not a trace file.", Path);
				return false;
			}
			Error = null;
			AddRecords(new MemoryStream(Data), Data.Length, !Append, false, Path);
			return true;
		}

		/// <summary>
		/// Writes the records from index From to a trace file that LoadFile reads back.
		/// </summary>
		public void SaveFile(string Path, int From)
		{
			using (FileStream S = new FileStream(Path, FileMode.Create))
			{
				Reader.Write(S, From);
			}
		}

		public void ClearRecords()
		{
			Reader.Clear();
			foreach (ITraceChild C in m_Children)
				C.ClearRecords();
		}

		/// <summary>
		/// A new link to the exchange shows its trace online, from an empty list.
		/// </summary>
		public void OnConnect()
		{
			OfflineTrace = false;
			FileName = null;
			ClearRecords();
		}

		public DbMode Mode
		{
			get { return m_Mode; }
		}

		public void ModeChanged(DbMode Mode)
		{
			m_Mode = Mode;
			foreach (ITraceChild C in m_Children)
				C.ModeChanged(Mode);
		}

		public void SelectedRecordChanged(TraceRecordBase Record)
		{
			foreach (ITraceChild C in m_Children)
				C.InfoEvent(ITraceMainInfoEventType.SelectedTraceRecordChanged, new object[] { Record });
		}

		/// <summary>
		/// The printed lines of a record: its head line first, then the decoded contents.
		/// </summary>
		public string[] GetLines(TraceRecord Record)
		{
			Record.LockParser();
			try
			{
				return Record.GetLines(Printer);
			}
			finally
			{
				Record.UnlockParser();
			}
		}

		public string PrintTime(uint Time, TracePrintTimeFormat Format)
		{
			return TraceTimePrint.FormatTraceTime(Time, Reader.StartTime, Format);
		}

		/// <summary>
		/// Address slots below KerDefinesTraceAddresses.MAX that have no name, as (slot, "gapN"),
		/// so a filter can still name them.
		/// </summary>
		public static List<KeyValuePair<int, string>> GetAddressesGaps()
		{
			List<KeyValuePair<int, string>> Gaps = new List<KeyValuePair<int, string>>();
			for (int i = 0; i < (int)TracePrintGenerated.KerDefinesTraceAddresses.MAX; i++)
			{
				if (!Enum.IsDefined(typeof(TracePrintGenerated.KerDefinesTraceAddresses), i))
					Gaps.Add(new KeyValuePair<int, string>(i, Wrapper.Trace.Viewer.TraceRecordExpression.UnkonwnAddressNamePrefix + i.ToString()));
			}
			return Gaps;
		}
	}
}
