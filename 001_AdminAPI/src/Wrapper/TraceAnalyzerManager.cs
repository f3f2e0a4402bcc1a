using System;
using System.Collections.Generic;
using System.IO;
using CommonUtils;
using Wrapper.Trace;
using Wrapper.TracePrint;

namespace Wrapper
{
	/// <summary>
	/// Analyzer types whose addresses an analyzer reads; they run before it.
	/// </summary>
	internal class TraceAnalyzerDependencies : List<Type>
	{
	}

	/// <summary>
	/// Predicate of List.Exists: an address id equal to m_Id, set before each call.
	/// </summary>
	internal static class TraceIntExists
	{
		public static int m_Id;

		public static bool Exists(int Id)
		{
			return Id == m_Id;
		}
	}

	/// <summary>
	/// Predicate of List.Find: the address whose Id is m_Id, set before each call.
	/// </summary>
	internal static class TraceAddressFind
	{
		public static int m_Id;

		public static bool Find(TraceAddress Address)
		{
			return Address.Id == m_Id;
		}
	}

	/// <summary>
	/// The trace ids (names of KerDefinesTraceIds) an analyzer reads, each with the callback that
	/// gets its records; an id without a callback goes to the analyzer's Analyze.
	/// </summary>
	internal class TraceAnalyzerTraceIds
	{
		private Dictionary<int, OnTraceRecord> m_Callbacks = new Dictionary<int, OnTraceRecord>();

		public void Add(params string[] Ids)
		{
			foreach (string Id in Ids)
				Add(Id, (OnTraceRecord)null);
		}

		public void Add(string Id, OnTraceRecord Callback)
		{
			TracePrintGenerated.KerDefinesTraceIds T;
			if (!Enum.TryParse(Id, out T))
				throw new SystemException(string.Format("'{0}' is not a trace id.", Id));
			m_Callbacks[(int)T] = Callback;
		}

		public bool Contains(int Id)
		{
			return m_Callbacks.ContainsKey(Id);
		}

		public OnTraceRecord GetCallback(int Id)
		{
			OnTraceRecord Callback;
			m_Callbacks.TryGetValue(Id, out Callback);
			return Callback;
		}
	}

	/// <summary>
	/// Runs the trace analyzers (every TraceAnalyzer of this library) over the records: on the fly
	/// as they come, once over the records shown, or over the trace files of the preferences. The
	/// addresses they find are kept in m_AllAddress.
	/// </summary>
	public class TraceAnalyzerManager : ITraceChild
	{
		internal TraceAddressCollection m_AllAddress;
		internal List<TraceAnalyzer> m_Analyzers;
		public TraceAnalyzerManagerPref m_Preferences;
		public TraceMain m_TraceMain;
		private string m_ActFile;
		private bool m_Running;

		/// <summary>
		/// Raised after records were analyzed and the displays refreshed, and on start and stop.
		/// </summary>
		public event EventHandler Changed;

		public TraceAnalyzerManager()
		{
			m_AllAddress = new TraceAddressCollection(this);
			m_Preferences = new TraceAnalyzerManagerPref();
			m_Analyzers = new List<TraceAnalyzer>();
			foreach (Type T in typeof(TraceAnalyzer).Assembly.GetTypes())
			{
				if (!T.IsSubclassOf(typeof(TraceAnalyzer)) || T.IsAbstract)
					continue;
				TraceAnalyzer A = (TraceAnalyzer)Activator.CreateInstance(T);
				A.m_Tm = this;
				A.Dependencies = new TraceAnalyzerDependencies();
				A.Init();
				m_Analyzers.Add(A);
			}
			// An analyzer runs after the analyzers it depends on.
			for (int i = 0; i < m_Analyzers.Count; i++)
				m_Analyzers[i].m_Order = Order(m_Analyzers[i], 0);
			m_Analyzers.Sort((a, b) => a.m_Order.CompareTo(b.m_Order));
		}

		private int Order(TraceAnalyzer A, int Depth)
		{
			int Result = 0;
			if (Depth < m_Analyzers.Count)
			{
				foreach (Type T in A.Dependencies)
				{
					TraceAnalyzer D = m_Analyzers.Find(x => x.GetType() == T);
					if (D != null)
						Result = Math.Max(Result, Order(D, Depth + 1) + 1);
				}
			}
			return Result;
		}

		public string ActFile
		{
			get { return m_ActFile; }
		}

		public TraceAnalyzerMode Mode
		{
			get { return m_Preferences.m_Mode; }
		}

		public bool Running
		{
			get { return m_Running; }
		}

		public IEnumerable<string> AnalyzerNames
		{
			get
			{
				foreach (TraceAnalyzer A in m_Analyzers)
					yield return TraceAnalyzer.GetName(A);
			}
		}

		internal IEnumerable<TraceAnalyzer> ActiveAnalyzers
		{
			get
			{
				foreach (TraceAnalyzer A in m_Analyzers)
					if (ActiveDef.GetState(m_Preferences.m_Actives, TraceAnalyzer.GetName(A)))
						yield return A;
			}
		}

		public void SetActive(string Name, bool Active)
		{
			ActiveDef Def = m_Preferences.m_Actives.Find(d => d.m_Type == Name);
			if (Def == null)
				m_Preferences.m_Actives.Add(new ActiveDef(Name, Active));
			else
				Def.m_Checked = Active;
		}

		private static string SettingsFile(string Name)
		{
			if (WrapperMain.m_StorageDir == null)
				return null;
			return Path.Combine(WrapperMain.m_StorageDir, Name + ".xml");
		}

		public void LoadSettings()
		{
			string File = SettingsFile("TraceAnalyzerManager");
			object Pref = m_Preferences;
			if (File != null && Serializer.Deserialize(typeof(TraceAnalyzerManagerPref), File, ref Pref) && Pref != null)
				m_Preferences = (TraceAnalyzerManagerPref)Pref;
		}

		public void SaveSettings()
		{
			string File = SettingsFile("TraceAnalyzerManager");
			if (File != null)
				Serializer.Serialize(typeof(TraceAnalyzerManagerPref), File, m_Preferences);
		}

		/// <summary>
		/// Starts the active analyzers on empty addresses: each gets its preferences, its display
		/// control and Start. Once and FromFile then analyze their records and stop.
		/// </summary>
		public void Start()
		{
			if (m_Running)
				Stop();
			m_AllAddress.Flush();
			m_Preferences.m_LastCounter = 0;
			m_ActFile = null;
			m_Running = true;
			foreach (TraceAnalyzer A in ActiveAnalyzers)
			{
				object Pref = null;
				if (A.PreferencesType != null)
				{
					string File = SettingsFile(TraceAnalyzer.GetName(A));
					if (File == null || !Serializer.Deserialize(A.PreferencesType, File, ref Pref) || Pref == null)
						Pref = Activator.CreateInstance(A.PreferencesType);
				}
				A.LoadSettings(Pref);
				// The names of ports, users, routers, ... come from the database tables the
				// analyzer asked for, when the preferences say so.
				if (m_Preferences.m_UseDb && A.m_DbTables != null)
				{
					A.m_Accessor = new DbAccessor();
					A.m_Accessor.Begin();
					foreach (TraceAnalyzer.DbTableDef T in A.m_DbTables)
						A.m_Accessor.ReadColumns(T.m_Table, T.m_Columns);
					A.m_Accessor.End();
				}
				// A new display each start: the analyzer fills it from empty addresses.
				if (A.m_DisplayType != null)
				{
					A.DisplayControl = (TraceAnalyzerControl)Activator.CreateInstance(A.m_DisplayType);
					A.DisplayControl.TraceAnalyzer = A;
				}
				if (A.m_SettingsType != null && A.SettingsControl == null)
				{
					A.SettingsControl = (TraceAnalyzerControl)Activator.CreateInstance(A.m_SettingsType);
					A.SettingsControl.TraceAnalyzer = A;
				}
				A.Start();
			}
			switch (m_Preferences.m_Mode)
			{
				case TraceAnalyzerMode.Once:
					if (m_TraceMain != null)
						AnalyzeNew(m_TraceMain.Records);
					Stop();
					break;
				case TraceAnalyzerMode.FromFile:
					foreach (string FileName in m_Preferences.m_OfflineFiles)
					{
						TraceMain FileTrace = new TraceMain();
						string Error;
						if (!FileTrace.LoadFile(FileName, false, out Error))
							continue;
						m_ActFile = FileName;
						m_Preferences.m_LastCounter = 0;
						AnalyzeNew(FileTrace.Records);
					}
					Stop();
					break;
				default:
					if (m_TraceMain != null)
						AnalyzeNew(m_TraceMain.Records);
					Display();
					break;
			}
		}

		public void Stop()
		{
			if (!m_Running)
				return;
			m_Running = false;
			foreach (TraceAnalyzer A in ActiveAnalyzers)
				A.Stop();
			Display();
		}

		/// <summary>
		/// Analyzes the records from m_LastCounter on; the time window of the preferences, when
		/// active, leaves out records outside it.
		/// </summary>
		private void AnalyzeNew(ITraceRecordsContainer Records)
		{
			for (int i = (int)m_Preferences.m_LastCounter; i < Records.Count; i++)
			{
				TraceRecord Rec = Records[i] as TraceRecord;
				if (Rec == null)
					continue;
				if (m_Preferences.m_TimeActive && (Rec.Time < m_Preferences.m_TimeFrom || Rec.Time > m_Preferences.m_TimeTo))
					continue;
				Analyze(Rec);
			}
			m_Preferences.m_LastCounter = (uint)Records.Count;
		}

		internal void Analyze(TraceRecord Rec)
		{
			foreach (TraceAnalyzer A in ActiveAnalyzers)
			{
				if (A.m_TraceIds == null)
				{
					A.Analyze(Rec);
					continue;
				}
				if (!A.m_TraceIds.Contains(Rec.Id))
					continue;
				OnTraceRecord Callback = A.GetTraceIdCallback(Rec.Id);
				if (Callback != null)
					Callback(Rec);
				else
					A.Analyze(Rec);
			}
		}

		public void Display()
		{
			foreach (TraceAnalyzer A in ActiveAnalyzers)
			{
				A.Display();
				if (A.DisplayControl != null)
					A.DisplayControl.Display();
			}
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// The addresses found, as "Type value: status" lines, in the order they were found.
		/// </summary>
		public List<string> AddressLines()
		{
			List<string> Lines = new List<string>();
			foreach (TraceAddress A in m_AllAddress.m_AllTraceAddress)
				Lines.Add(string.Format("{0} {1}: {2}", A.GetType().Name, A.Value == null ? "" : string.Join(", ", Array.ConvertAll(A.Value, v => v is int ? TraceAnalyzerUtils.PrintNum((int)v) : Convert.ToString(v))), A.Status));
			return Lines;
		}

		#region ITraceChild

		public void Init(TraceMain a_TraceMain)
		{
			m_TraceMain = a_TraceMain;
			LoadSettings();
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public void AddRecords()
		{
			if (!m_Running || m_Preferences.m_Mode != TraceAnalyzerMode.OnTheFly || m_TraceMain == null)
				return;
			AnalyzeNew(m_TraceMain.Records);
			Display();
		}

		public void ClearRecords()
		{
			m_Preferences.m_LastCounter = 0;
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
