/*
 * TraceRecord holds one raw trace record and builds its parsed elements, address lists and
 * formatted lines only on request, caching them through weak references so the garbage collector
 * can reclaim them between uses. TraceRecordParser reads the record bytes through a BinaryReader
 * over a MemoryStream. It reads the head, then creates elements according to the record's
 * TraceIdDescriptor until the stream is used up, then re-parses unions and offset pointers until
 * no element raises those flags again. Nested content is read by pushing a substream and popping
 * it afterwards. Any caller that uses Parser directly must call LockParser first, because the
 * strong parser reference is null whenever it is unlocked.
 */
namespace Wrapper.TracePrint {
	using System;
	using System.Collections.Generic;
	using CommonUtils.DefsGen;
	using TracePrintGenerated;
using Wrapper.Trace;


	/// <summary>
	/// A record gets its Index from the owning reader's NextIndex when it is constructed.
	/// </summary>
	public class TraceRecord : TraceRecordBase, IDisposable {

		public long Index;
		public int Len;
		public TraceCoreInfo Core;

		private TraceStreamReader m_Reader;
		private TraceRecordParser m_Parser;

		/// <summary>
		/// These weak caches let a parser or line array built earlier be reused, as long as the
		/// collector has not reclaimed it in the meantime.
		/// </summary>
		private WeakReference WeakParser;
		private WeakReference WeakLines;


		public TraceStreamReader Reader {
			get { return m_Reader; }
		}

		public TraceRecord(TraceStreamReader Owner) {
			m_Reader = Owner;
			Index = Owner.NextIndex;
		}

		public string FormatTime(TracePrintTimeFormat Format) {
			return TraceTimePrint.FormatTraceTime(Time, m_Reader.StartTime, Format);
		}

		public TraceRecordParser Parser {
			get { return m_Parser; }
		}

		/// <summary>
		/// Restores m_Parser from the weak cache. If the target was collected, the dead
		/// WeakReference is dropped so that LockParser builds a fresh parser.
		/// </summary>
		private void GetWeakParser() {
			if (WeakParser != null) {
				m_Parser = WeakParser.Target as TraceRecordParser;
				if (m_Parser == null) {
					WeakParser = null;
				}
			}
		}

		/// <summary>
		/// Returns the cached lines, or null once they have been collected, clearing the dead
		/// reference in that case.
		/// </summary>
		private string[] GetWeakLines() {
			string[] Lines = null;
			if (WeakLines != null) {
				Lines = WeakLines.Target as string[];
				if (Lines == null) {
					WeakLines = null;
				}
			}
			return Lines;
		}

		private TraceRecordPrintNode m_TopNode;

		public TraceRecordPrintNode TopNode {
			get { return m_TopNode; }
		}

		private WeakReference WeakTopNode;

		/// <summary>
		/// Works like GetWeakParser, but for the print tree's root node.
		/// </summary>
		private void GetWeakTopNode() {
			if (WeakTopNode != null) {
				m_TopNode = WeakTopNode.Target as TraceRecordPrintNode;
				if (m_TopNode == null) {
					WeakTopNode = null;
				}
			}
		}

		/// <summary>
		/// Keeps a strong parser reference until UnlockParser is called. A surviving parser that is
		/// reused already has Parsed set, so ParseRecord does not parse the body again.
		/// </summary>
		internal void LockParser() {
			GetWeakParser();
			if (m_Parser == null) {
				m_Parser = new TraceRecordParser(this);
				WeakParser = new WeakReference(m_Parser);
			}
		}

		/// <summary>
		/// Only the strong reference is dropped. WeakParser keeps the parser available for later
		/// reuse until it is collected.
		/// </summary>
		internal void UnlockParser() {
			m_Parser = null;
		}
		
		/// <summary>
		/// Locks, parses and unlocks on its own, so it can be called with no prior LockParser. The
		/// new collections become this record's Addresses only after they have been filled.
		/// </summary>
		public override void FillAddresses() {
			LockParser();
			AddressCollection[] Adds = new AddressCollection[19];
			for (int i = 0; i < 19; i++) {
				Adds[i] = new AddressCollection();
			}
			Parser.ParseRecord();
			Parser.FillAddressess(Adds);
			UnlockParser();
			Addresses = Adds;
		}

		/// <summary>
		/// Requires a locked parser, because Parser is used directly here. Each collection is
		/// copied into an array sized to exactly Count, so the caller can reuse the passed array
		/// without changing this record's Addresses. A Count of 0 gives an empty array and skips
		/// the copy.
		/// </summary>
		internal void FillAddressess(AddressCollection[] Addresses) {
			Parser.ParseRecord();
			Parser.FillAddressess(Addresses);
			this.Addresses = new AddressCollection[Addresses.Length];
			for (int i = 0; i < Addresses.Length; i++) {
				AddressCollection Addrs = new AddressCollection();
				Addrs.Count = Addresses[i].Count;
				Addrs.Addr = new TraceRecordElementBaseType[Addrs.Count];
				if (Addrs.Count > 0) {
					Array.Copy(Addresses[i].Addr, Addrs.Addr, Addresses[i].Count);
				}
				this.Addresses[i] = Addrs;
			}
		}

		/// <summary>
		/// Requires a locked parser. Cached lines are returned as they are. Otherwise m_TopNode is
		/// set before Printer.FormatRecord runs, so the printer can reach it through TopNode. A
		/// surviving weak top node is turned into lines without formatting again.
		/// </summary>
		public string[] GetLines(TraceRecordPrinter Printer) {
			Parser.ParseRecord();
			string[] Lines = GetWeakLines();
			if (Lines == null) {
				GetWeakTopNode();
				if (m_TopNode == null) {
					m_TopNode = new TraceRecordPrintNode(null);
					WeakTopNode = new WeakReference(m_TopNode);
					Printer.FormatRecord(this);
				}
				Lines = m_TopNode.ToArray();
				WeakLines = new WeakReference(Lines);
				// Dropping the strong reference leaves the node and its lines reachable only
				// through the weak caches.
				m_TopNode = null;
			}
			return Lines;
		}


		#region IDisposable Members

		public void Dispose() {
		}

		#endregion

		/// <summary>
		/// Is null when no core info is attached, and FillAddressess then leaves the CoreId slot
		/// empty.
		/// </summary>
		public TraceRecordElementOrdinal CoreIdAddress {
			get {
				if (Core != null) {
					return Core.CoreIdAddress;
				}
				return null;
			}
		}

	}

	/// <summary>
	/// Holds per-record parse state. It exposes primitive reads, alignment and position control to
	/// the elements that parse themselves through it.
	/// </summary>
	public class TraceRecordParser : ITraceRecordElementOwner {

		/// <summary>
		/// These stacks save the outer stream, reader and both base positions while a substream is
		/// active. They are created on first use.
		/// </summary>
		private Stack<System.IO.MemoryStream> m_StreamsStack;
		private Stack<System.IO.BinaryReader> m_ReadersStack;
		private Stack<long> m_AlignmentBasePositionsStack;
		private Stack<long> m_OffsetPointerBaseStack;

		private System.IO.MemoryStream m_Stream;
		private TraceRecord m_Record;
		private System.IO.BinaryReader m_Reader;
		/// <summary>
		/// ParseRecord stores its failure here instead of throwing.
		/// </summary>
		private Exception m_ParseException;
		private long OffsetPointerBase;
		private long AlignmentBasePosition;
		public TraceRecordElementBase ElementWithException;
		/// <summary>
		/// Set in a finally block, so a failed parse is never retried by the same parser.
		/// </summary>
		private bool Parsed;

		public List<TraceRecordElementBase> Elements {
			get { return m_Elements; }
		}

		private List<TraceRecordElementBase> m_Elements;

		public TraceRecordParser Parser {
			get { return this; }
		}

		private bool m_ContainsUnion;

		/// <summary>
		/// The setter can only raise the flag. Elements report unions through it, and only the
		/// parser clears the backing field before each resolution pass.
		/// </summary>
		public bool ContainsUnion {
			get { return m_ContainsUnion; }
			set {
				if (value == true) {
					m_ContainsUnion = true;
				}
			}
		}

		private bool m_ContainsOffsetPointer;

		public bool ContainsOffsetPointer {
			get { return m_ContainsOffsetPointer; }
			set {
				if (value == true) {
					m_ContainsOffsetPointer = true;
				}
			}
		}

		public TraceRecord Record {
			get { return m_Record; }
		}

		public TraceStreamReader Reader {
			get { return m_Record.Reader; }
		}

		public System.Exception ParseException {
			get { return m_ParseException; }
		}

		public TraceRecordParser(TraceRecord Rec) {
			m_Record = Rec;
			// The stream covers the whole Body, head included. Body parsing starts at BodyOffset.
			m_Stream = new System.IO.MemoryStream(m_Record.Body);
			m_Reader = new System.IO.BinaryReader(m_Stream);
			m_Elements = new List<TraceRecordElementBase>();
			m_ParseException = null;
		}

		/// <summary>
		/// Reads the time as a UInt32 and the id as an Int16, starting at offset 4. Listed ids are
		/// then passed to the core info, and any exception from those handlers is swallowed, so the
		/// time and id already read stay set.
		/// </summary>
		public void ParseHead() {
			if (Record.Core.CoreTypesSizeValid) {
				m_Stream.Seek(4, System.IO.SeekOrigin.Begin);
				m_Record.Time = m_Reader.ReadUInt32();
				m_Record.Id = m_Reader.ReadInt16();
			}
			else {
				m_Stream.Seek(4, System.IO.SeekOrigin.Begin);
				m_Record.Time = m_Reader.ReadUInt32();
				m_Record.Id = m_Reader.ReadInt16();
			}
			try {
			KerDefinesTraceIds Id = (KerDefinesTraceIds)Record.Id;
			switch (Id) {
				case KerDefinesTraceIds.CORE_TYPE_SIZES:
					Record.Core.CoreTypeSizesTraceId(Record);
					break;
				case KerDefinesTraceIds.CORE_APP_VERSION:
					Record.Core.CoreAppVersionTraceId(Record);
					break;
				case KerDefinesTraceIds.CORE_TRACENAME:
					Record.Core.CoreTraceNameTraceId(Record);
					break;
				case KerDefinesTraceIds.TIME:
					Record.Core.TimeTraceId(Record);
					break;
				case KerDefinesTraceIds.MSGB_CORE_MAP_ID_MNG:
					Record.Core.CoreMapIdMngTraceId(Record);
					break;
				case KerDefinesTraceIds.HANDLE_MNG:
					Record.Core.HandleMngTraceId(Record);
					break;
				case KerDefinesTraceIds.KER_HEAP_TOP:
					break;
				case KerDefinesTraceIds.KER_HEAP_STAMP:
					break;
				case KerDefinesTraceIds.KER_HEAP_STAMP_LIMIT:
					break;
				case KerDefinesTraceIds.MSGB_MNG_MESS:
					break;
			}
			} catch {
			}
		}

		public KerDefinesTraceIds TraceId {
			get { return (KerDefinesTraceIds)m_Record.Id; }
		}

		public TraceDescriptors Descs {
			get { return Reader.Descs; }
		}

		public TraceIdDescriptor TraceIdDesc {
			get { return Descs[TraceId]; }
		}

		/// <summary>
		/// Refers to the current stream, which is a substream while one is pushed.
		/// </summary>
		public bool EndOfStream {
			get { return m_Stream.Length == m_Stream.Position; }
		}

		/// <summary>
		/// Body alignment is measured from the end of the head, not from the start of the record.
		/// </summary>
		private void SetBody() {
			m_Stream.Seek(BodyOffset, System.IO.SeekOrigin.Begin);
			SetAlignmentBase();
		}

		public int BodyOffset {
			get { return m_Record.Core.RecordHeadSize; }
		}

		public int BodySize {
			get { return m_Record.Body.Length - m_Record.Core.RecordHeadSize; }
		}

		public long Position {
			get { return m_Stream.Position; }
			set { m_Stream.Seek(value, System.IO.SeekOrigin.Begin); }
		}

		public void SetAlignmentBase() {
			AlignmentBasePosition = Position;
		}

		/// <summary>
		/// Pads to the type's alignment relative to AlignmentBasePosition. For example, a relative
		/// position of 5 with alignment 4 gives a remainder of 1, so 3 bytes are skipped and
		/// reading resumes at 8. A relative position of 8 skips nothing.
		/// </summary>
		internal void AlignStream(TraceRecordElementBaseType T) {
			long Pos = Position - AlignmentBasePosition;
			int Ali = T.GetTypeAlignment();
			int Al = (int)(Pos % Ali);
			if (Al > 0) {
				this.Skip(Ali - Al);
			}
		}

		/// <summary>
		/// A length of -1 reads the rest of the current stream. For example, a stream of 40 bytes
		/// at position 12 yields 28 bytes.
		/// </summary>
		public byte[] ReadByteArray(int Len) {
			if (Len == -1) {
				Len = (int)m_Stream.Length;
				Len -= (int)m_Stream.Position;
			}
			return m_Reader.ReadBytes(Len);
		}

		public byte ReadByte() {
			return m_Reader.ReadByte();
		}

		public sbyte ReadSByte() {
			return m_Reader.ReadSByte();
		}

		public short ReadInt16() {
			return m_Reader.ReadInt16();
		}

		public ushort ReadUInt16() {
			return m_Reader.ReadUInt16();
		}

		public int ReadInt32() {
			return m_Reader.ReadInt32();
		}

		public uint ReadUInt32() {
			return m_Reader.ReadUInt32();
		}

		public long ReadInt64() {
			return m_Reader.ReadInt64();
		}

		public ulong ReadUInt64() {
			return m_Reader.ReadUInt64();
		}

		public void SkipToEnd() {
			m_Stream.Seek(0, System.IO.SeekOrigin.End);
		}

		public void Skip(int offset) {
			m_Stream.Seek(offset, System.IO.SeekOrigin.Current);
		}

		public void SkipByte() {
			this.Skip(1);
		}

		public void AddToReader() {
			Record.Reader.Add(this);
		}

		/// <summary>
		/// The first element depends on the contents type. Both message kinds start with a message
		/// head, and unknown or unlisted kinds fall back to binary.
		/// </summary>
		private TraceRecordElementBase GetFirstElement(TraceIdDescriptor Desc) {
			TraceRecordElementBase E;
			switch (Desc.ContentsType) {
				case TraceRecordContentsType.Binary:
					E = new TraceRecordElementBinary(this);
					break;
				case TraceRecordContentsType.String:
					E = new TraceRecordElementMultiLineString(this);
					break;
				case TraceRecordContentsType.Message:
				case TraceRecordContentsType.NonIeMessage:
					E = new TraceRecordElementMessageHead(this);
					break;
				case TraceRecordContentsType.Type:
					E = TraceRecordElementBaseType.GetNewTypeElement(this, Desc.GenTypeId);
					break;
				case TraceRecordContentsType.Ies:
					E = new TraceRecordElementIE(this);
					break;
				case TraceRecordContentsType.Unknown:
				default:
					E = new TraceRecordElementBinary(this);
					break;
			}
			return E;
		}

		/// <summary>
		/// Elements after the first: Message and Ies continue with IEs, NonIeMessage continues with
		/// raw binary, and Type repeats the generated type.
		/// </summary>
		private TraceRecordElementBase GetNextElement(TraceIdDescriptor Desc) {
			TraceRecordElementBase E;
			switch (Desc.ContentsType) {
				case TraceRecordContentsType.NonIeMessage:
					E = new TraceRecordElementBinary(this);
					break;
				case TraceRecordContentsType.Type:
					E = TraceRecordElementBaseType.GetNewTypeElement(this, Desc.GenTypeId);
					break;
				case TraceRecordContentsType.Message:
				case TraceRecordContentsType.Ies:
					E = new TraceRecordElementIE(this);
					break;
				default:
					E = new TraceRecordElementBinary(this);
					break;
			}
			return E;
		}

		/// <summary>
		/// Each element's offset pointer base is set to the position where that element starts. Its
		/// unions and pointers are resolved immediately, with the flag cleared first so that a
		/// raise during resolution is seen afterwards.
		/// </summary>
		public void ParseRecord() {
			if (Parsed) {
				return;
			}
			try {
				TraceIdDescriptor Desc = Descs[TraceId];
				TraceRecordElementBase Element = GetFirstElement(Desc);
				SetBody();
				do {
					Parser.SetOffsetPointerBase();
					Element.Parse();
					if (Element.ContainsUnion) {
						m_ContainsUnion = false;
						Element.ParseUnions();
					}
					if (Element.ContainsOffsetPointer) {
						m_ContainsOffsetPointer = false;
						Element.ParseOffsetPointers();
					}
					// The check comes only after an element has been parsed, so an empty body
					// still produces exactly one element.
					if (this.m_Reader.BaseStream.Position >= this.m_Reader.BaseStream.Length) {
						break;
					}
					Element = GetNextElement(Desc);
				} while (Element != null);
				// These passes repeat, because resolving a union or pointer can raise the flag
				// again through the setters.
				while (ContainsUnion) {
					m_ContainsUnion = false;
					foreach (TraceRecordElementBase E in Elements) {
						if (E.ContainsUnion) {
							E.ParseUnions();
						}
					}
				}
				while (ContainsOffsetPointer) {
					m_ContainsOffsetPointer = false;
					foreach (TraceRecordElementBase E in Elements) {
						if (E.ContainsOffsetPointer) {
							E.ParseOffsetPointers();
						}
					}
				}
				// re-fill addresses to contain addresses appeared after union parsing
				if (Desc.TraceAddress != KerDefinesTraceAddresses.MAX) {
					// Each typed element in Elements is registered under the descriptor's single
					// address kind. MAX skips this step.
					foreach (TraceRecordElementBase E in Elements) {
						TraceRecordElementBaseType T = E as TraceRecordElementBaseType;
						if (T != null) {
							AddAddress(Desc.TraceAddress, T);
						}
					}
				}
			} catch (Exception E) {
				// Elements parsed before the failure stay in place, so partial output remains
				// available.
				m_ParseException = E;
			} finally {
				Parsed = true;
			}
		}

		/// <summary>
		/// Created lazily. Being a SortedList, it is iterated in enum key order.
		/// </summary>
		SortedList<KerDefinesTraceAddresses, List<TraceRecordElementBaseType>> m_Addresses;

		internal void AddAddress(KerDefinesTraceAddresses Adr, TraceRecordElementBaseType E) {
			if (m_Addresses == null) {
				m_Addresses = new SortedList<KerDefinesTraceAddresses, List<TraceRecordElementBaseType>>();
			}
			List<TraceRecordElementBaseType> Addrs;
			if (!m_Addresses.TryGetValue(Adr, out Addrs)) {
				Addrs = new List<TraceRecordElementBaseType>();
				m_Addresses.Add(Adr, Addrs);
			}
			Addrs.Add(E);
		}

		/// <summary>
		/// Every slot is reset before filling, so stale entries from an earlier record cannot
		/// remain. Slots are indexed by the integer value of the address kind, so the array must be
		/// long enough for every key present.
		/// </summary>
		public void FillAddressess(AddressCollection[] Address) {
			for (int I = 0; I < Address.Length; I++) {
				Address[I].Count = 0;
				Address[I].Addr = null;
			}
			if (Record.CoreIdAddress != null) {
				Address[(int)KerDefinesTraceAddresses.CoreId].Addr = new TraceRecordElementBaseType[1];
				Address[(int)KerDefinesTraceAddresses.CoreId].Addr[0] = Record.CoreIdAddress;
				Address[(int)KerDefinesTraceAddresses.CoreId].Count = 1;
			}
			if (m_Addresses != null) {
				foreach (KeyValuePair<KerDefinesTraceAddresses, List<TraceRecordElementBaseType>> KEA in m_Addresses) {
					if (KEA.Value != null) {
						Address[(int)KEA.Key].Addr = new TraceRecordElementBaseType[KEA.Value.Count];
						int I = 0;
						foreach (TraceRecordElementBaseType T in KEA.Value) {
							for (TraceRecordElementBase E = T; E is TraceRecordElementTypedef; E = E.Elements[0]) {
							}
							Address[(int)KEA.Key].Addr[I] = T;
							I++;
							Address[(int)KEA.Key].Count++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Consumes Len bytes from the current stream. The outer position is therefore already past
		/// them when ResetSubStream restores it.
		/// </summary>
		internal void SetSubStream(int Len) {
			byte[] SubStream = m_Reader.ReadBytes(Len);
			SetSubStream(SubStream);
		}

		/// <summary>
		/// Both bases are reset to 0, so nested content aligns relative to its own start. Every
		/// call must be paired with ResetSubStream.
		/// </summary>
		internal void SetSubStream(byte[] SubStream) {
			if (m_AlignmentBasePositionsStack == null) {
				m_StreamsStack = new Stack<System.IO.MemoryStream>();
				m_ReadersStack = new Stack<System.IO.BinaryReader>();
				m_AlignmentBasePositionsStack = new Stack<long>();
				m_OffsetPointerBaseStack = new Stack<long>();
			}
			m_StreamsStack.Push(m_Stream);
			m_ReadersStack.Push(m_Reader);
			m_AlignmentBasePositionsStack.Push(AlignmentBasePosition);
			m_OffsetPointerBaseStack.Push(OffsetPointerBase);
			m_Stream = new System.IO.MemoryStream(SubStream);
			m_Reader = new System.IO.BinaryReader(m_Stream);
			AlignmentBasePosition = 0;
			OffsetPointerBase = 0;
		}

		internal void ResetSubStream() {
			m_Stream = m_StreamsStack.Pop();
			m_Reader = m_ReadersStack.Pop();
			AlignmentBasePosition = m_AlignmentBasePositionsStack.Pop();
			OffsetPointerBase = m_OffsetPointerBaseStack.Pop();
		}

		public void SetOffsetPointerBase() {
			OffsetPointerBase = Position;
		}

		/// <summary>
		/// For example, a base of 16 and a Pos of 8 seek to 24.
		/// </summary>
		internal void SetOffsetPointerPosition(int Pos) {
			Position = OffsetPointerBase + Pos;
		}

		/// <summary>
		/// Stores the furthest position seen. StoreBoundary only moves it forward, so storing 30
		/// and then 20 keeps 30, and SetBoundary seeks back to 30.
		/// </summary>
		long m_Boundary;

		internal void StoreBoundary() {
			if (m_Boundary < Position) {
				m_Boundary = Position;
			}
		}

		internal void SetBoundary() {
			Position = m_Boundary;
		}

	}
}
