using System;
using System.Collections.Generic;
using System.IO;
using Wrapper.Trace;
using Wrapper.TracePrint;

namespace Wrapper.Trace
{
	/// <summary>
	/// What every trace record has: its time stamp (the core's counter, in milliseconds), its
	/// trace id, its bytes (12-byte head and body) and, once filled, its addresses by
	/// KerDefinesTraceAddresses slot.
	/// </summary>
	public class TraceRecordBase
	{
		public uint Time;
		public short Id;
		public byte[] Body;
		public AddressCollection[] Addresses;

		public virtual void FillAddresses()
		{
		}
	}

	/// <summary>
	/// The elements of one record that are logged under one trace address.
	/// </summary>
	public class AddressCollection
	{
		public int Count;
		public TraceRecordElementBaseType[] Addr;
	}

	/// <summary>
	/// When the trace started: the wall-clock second at which the counter of core 0 was zero (known
	/// once a TIME record was read) and the counter of the first record.
	/// </summary>
	public class TraceStartTime
	{
		public bool Valid;
		public uint BaseSec;
		public long Index;
		public uint FirstTime;
		public bool FirstTimeSet;
	}

	public static class TraceTimePrint
	{
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// TimeFromStart prints seconds since the first record ("12.345"), DayTime the time of day
		/// and DateDayTime date and time (both from the TIME record, or the counter as a time span
		/// while none was read), Counter the raw counter, None nothing.
		/// </summary>
		public static string FormatTraceTime(uint Time, TraceStartTime Start, TracePrintTimeFormat Format)
		{
			switch (Format)
			{
				case TracePrintTimeFormat.None:
					return string.Empty;
				case TracePrintTimeFormat.Counter:
					return Time.ToString();
				case TracePrintTimeFormat.TimeFromStart:
					{
						long Diff = (long)Time - (Start != null && Start.FirstTimeSet ? Start.FirstTime : 0);
						return string.Format("{0}.{1:000}", Diff / 1000, Math.Abs(Diff % 1000));
					}
				case TracePrintTimeFormat.DayTime:
				case TracePrintTimeFormat.DateDayTime:
					if (Start != null && Start.Valid)
					{
						DateTime T = Epoch.AddSeconds(Start.BaseSec).AddMilliseconds(Time).ToLocalTime();
						return T.ToString(Format == TracePrintTimeFormat.DayTime ? "HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss.fff");
					}
					else
					{
						TimeSpan S = TimeSpan.FromMilliseconds(Time);
						return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", (int)S.TotalHours, S.Minutes, S.Seconds, S.Milliseconds);
					}
			}
			return Time.ToString();
		}
	}

}

namespace Wrapper.TracePrint
{
	/// <summary>
	/// The records of one core (the core id in the record head) and what is known about the core
	/// in each part of the trace.
	/// </summary>
	public class TraceCoreInfoLink : ITraceRecordElementOwner
	{
		public int CoreId;
		public TraceStreamReader Reader;
		private List<TraceCoreInfo> m_Infos = new List<TraceCoreInfo>();
		private List<TraceRecordElementBase> m_Elements = new List<TraceRecordElementBase>();
		private TraceRecordElementOrdinal m_CoreIdAddress;

		public TraceCoreInfoLink(TraceStreamReader a_Reader, int a_CoreId)
		{
			Reader = a_Reader;
			CoreId = a_CoreId;
			m_Infos.Add(new TraceCoreInfo(this, 0));
		}

		/// <summary>
		/// The core that records are added to now.
		/// </summary>
		public TraceCoreInfo Core
		{
			get { return m_Infos[m_Infos.Count - 1]; }
		}

		public TraceCoreInfo Search(long Index)
		{
			foreach (TraceCoreInfo I in m_Infos)
			{
				if (I.StartValidityIndex <= Index && I.StopValidityIndex >= Index)
					return I;
			}
			return null;
		}

		/// <summary>
		/// A core created again starts a new validity scope; the previous one ends just before.
		/// </summary>
		public void Restart(long Index)
		{
			TraceCoreInfo Last = Core;
			if (Last.StopValidityIndex >= Index)
				Last.StopValidityIndex = Index - 1;
			m_Infos.Add(new TraceCoreInfo(this, Index));
		}

		public void Stop(long Index)
		{
			Core.StopValidityIndex = Index;
		}

		public IEnumerable<TraceCoreInfo> Infos
		{
			get { return m_Infos; }
		}

		/// <summary>
		/// The core id as an element, so it can stand in the CoreId address slot of every record.
		/// </summary>
		public TraceRecordElementOrdinal CoreIdAddress
		{
			get
			{
				if (m_CoreIdAddress == null)
				{
					m_CoreIdAddress = new TraceRecordElementOrdinal(this, Reader.Descs[TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_U16], "CoreId", 2);
					m_CoreIdAddress.ValueLong = CoreId;
				}
				return m_CoreIdAddress;
			}
		}

		public List<TraceRecordElementBase> Elements
		{
			get { return m_Elements; }
		}

		public TraceRecordParser Parser
		{
			get { return null; }
		}

		public bool ContainsUnion
		{
			get { return false; }
			set { }
		}

		public bool ContainsOffsetPointer
		{
			get { return false; }
			set { }
		}
	}

	/// <summary>
	/// Reads the trace stream into records. Each record is a 12-byte head and its body:
	/// u16 body size, u16 core id, u32 time, u16 trace id, u16 zero, then the body (little endian),
	/// the same layout the file intro writes.
	/// </summary>
	public class TraceStreamReader : TraceMainOwnedObject, ITraceRecordsContainer
	{
		public const int HeadSize = 12;

		private List<TraceRecordBase> m_Records = new List<TraceRecordBase>();
		private Dictionary<int, TraceCoreInfoLink> m_Links = new Dictionary<int, TraceCoreInfoLink>();
		private TraceStartTime m_StartTime = new TraceStartTime();
		private byte[] m_Pending = new byte[0];

		public TraceStreamReader(TraceMain Owner)
			: base(Owner)
		{
		}

		public TraceDescriptors Descs
		{
			get { return Main.Descriptors; }
		}

		public long NextIndex
		{
			get { return m_Records.Count; }
		}

		public TraceStartTime StartTime
		{
			get { return m_StartTime; }
		}

		public void SetStartTime(uint Base, long Index)
		{
			m_StartTime.Valid = true;
			m_StartTime.BaseSec = Base;
			m_StartTime.Index = Index;
		}

		public TraceRecordBase this[int i]
		{
			get { return m_Records[i]; }
		}

		public int Count
		{
			get { return m_Records.Count; }
		}

		public IEnumerator<TraceRecordBase> GetEnumerator()
		{
			return m_Records.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return m_Records.GetEnumerator();
		}

		public IEnumerable<TraceCoreInfoLink> Links
		{
			get { return m_Links.Values; }
		}

		private TraceCoreInfoLink GetLink(int CoreId)
		{
			TraceCoreInfoLink L;
			if (!m_Links.TryGetValue(CoreId, out L))
			{
				L = new TraceCoreInfoLink(this, CoreId);
				m_Links[CoreId] = L;
			}
			return L;
		}

		public TraceCoreInfo CoreSearch(int CoreId, long Index)
		{
			TraceCoreInfoLink L;
			if (!m_Links.TryGetValue(CoreId, out L))
				return null;
			return L.Search(Index);
		}

		public void CoreCreate(int CoreId)
		{
			TraceCoreInfoLink L;
			if (m_Links.TryGetValue(CoreId, out L))
				L.Restart(NextIndex);
			else
				GetLink(CoreId);
		}

		public void CoreDelete(int CoreId)
		{
			TraceCoreInfoLink L;
			if (m_Links.TryGetValue(CoreId, out L))
				L.Stop(NextIndex);
		}

		public void UpdateCoreTopology()
		{
			foreach (TraceCoreInfoLink L in m_Links.Values)
			{
				foreach (TraceCoreInfo I in L.Infos)
					I.UpdateCoreTopology();
			}
		}

		public void Clear()
		{
			m_Records.Clear();
			m_Links.Clear();
			m_StartTime = new TraceStartTime();
			m_Pending = new byte[0];
		}

		/// <summary>
		/// True when Data holds nothing but whole records with a zero pad word; a file that is not
		/// a trace fails this at its first record.
		/// </summary>
		public static bool IsTraceStream(byte[] Data, int Length)
		{
			if (Length < HeadSize)
				return false;
			int Pos = 0;
			while (Pos < Length)
			{
				if (Length - Pos < HeadSize)
					return false;
				int Size = BitConverter.ToUInt16(Data, Pos);
				int Id = BitConverter.ToUInt16(Data, Pos + 8);
				int Pad = BitConverter.ToUInt16(Data, Pos + 10);
				if (Pad != 0 || Id >= (int)TracePrintGenerated.KerDefinesTraceIds.MAX || Pos + HeadSize + Size > Length)
					return false;
				Pos += HeadSize + Size;
			}
			return true;
		}

		public void Add(TraceRecordParser Parser)
		{
			Add(Parser.Record);
		}

		public void Add(TraceRecord Record)
		{
			m_Records.Add(Record);
		}

		/// <summary>
		/// Reads Length bytes of records from S. A record cut short at the end is kept and
		/// completed by the next call, as online data comes in pieces. Returns the records added.
		/// </summary>
		public int Read(Stream S, int Length)
		{
			byte[] Data = new byte[m_Pending.Length + Length];
			Array.Copy(m_Pending, Data, m_Pending.Length);
			int Got = m_Pending.Length;
			while (Got < Data.Length)
			{
				int N = S.Read(Data, Got, Data.Length - Got);
				if (N <= 0)
					break;
				Got += N;
			}
			int Pos = 0;
			int Added = 0;
			while (Got - Pos >= HeadSize)
			{
				int Size = BitConverter.ToUInt16(Data, Pos);
				if (Got - Pos < HeadSize + Size)
					break;
				byte[] Body = new byte[HeadSize + Size];
				Array.Copy(Data, Pos, Body, 0, Body.Length);
				AddRecord(Body);
				Pos += Body.Length;
				Added++;
			}
			m_Pending = new byte[Got - Pos];
			Array.Copy(Data, Pos, m_Pending, 0, m_Pending.Length);
			return Added;
		}

		private void AddRecord(byte[] Body)
		{
			TraceCoreInfoLink L = GetLink(BitConverter.ToUInt16(Body, 2));
			TraceRecord Rec = new TraceRecord(this);
			Rec.Body = Body;
			Rec.Len = Body.Length;
			Rec.Core = L.Core;
			Rec.Core.RecordCount++;
			m_Records.Add(Rec);
			Rec.LockParser();
			Rec.Parser.ParseHead();
			Rec.UnlockParser();
			if (!m_StartTime.FirstTimeSet)
			{
				m_StartTime.FirstTimeSet = true;
				m_StartTime.FirstTime = Rec.Time;
			}
		}

		/// <summary>
		/// Writes the records from index From on: first what each core knew before them (type
		/// sizes, version, time, handles, core maps), then the records as they were read.
		/// </summary>
		public void Write(Stream S, int From)
		{
			BinaryWriter W = new BinaryWriter(S);
			foreach (TraceCoreInfoLink L in m_Links.Values)
			{
				TraceCoreInfo I = L.Search(From);
				if (I != null && From > 0)
					I.WriteFileIntro(W, From);
			}
			for (int i = From; i < m_Records.Count; i++)
				W.Write(m_Records[i].Body);
			W.Flush();
		}
	}
}
