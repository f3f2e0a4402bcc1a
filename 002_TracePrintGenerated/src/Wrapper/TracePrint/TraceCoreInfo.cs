/*
 * Holds the per-core state built while trace records are read: layout rules that size and align
 * descriptor types, core metadata such as the app version, trace name and first timestamp, and two
 * tables, one of kernel handles and one of core id mappings, whose entries each carry the record
 * index range in which they are valid. The TraceId methods take records of the matching kind; each
 * locks the record's parser, parses it, reads the first element and unlocks, though a repeated
 * time record is skipped before locking. Handle and map lookups take a record index and return the
 * entry covering it, and channel and remote-thread handles resolve their cores lazily through
 * other TraceCoreInfo instances. RecordDeletedToIndex drops entries that have ended, and
 * WriteFileIntro serializes the state valid at a given index as synthetic records.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CommonUtils.DefsGen;
using Wrapper.TracePrint.Descriptors;
using Wrapper.Trace;
using TracePrintGenerated;

namespace Wrapper.TracePrint
{
	public class TraceCoreInfo
	{
		/// <summary>
		/// Size of a record header: 12 by default, the same as the 2+2+4+2+2 bytes
		/// FileIntroTraceRecord.Store writes before a body, and set back to 12 when a type-size
		/// record has an unknown format.
		/// </summary>
		public int RecordHeadSize;
		public int RecordCount;

		/// <summary>
		/// Largest alignment any type may get; ComputeTypeAlignment caps every result at this
		/// value, and a format-0 type-size record replaces the default of 8.
		/// </summary>
		public int Alignment;
		public bool BigEndian;
		public bool CoreTypesSizeValid; // Determine if values from Wrapper is available

		/// <summary>
		/// Raw bytes of the last type-size record, cloned so the caller's array can change without
		/// affecting it; WriteFileIntro writes them back unchanged, and null means none was seen.
		/// </summary>
		byte[] CoreTypeSizes;

		public long StartValidityIndex;	// Record that defines beginning of validity scope
		public long StopValidityIndex; // Record that defines end of validity scope or long.MaxValue

		public TraceCoreInfoLink Link;

		/// <summary>
		/// Size of pointer members and Pointer-typed values; PointerAlignment is this value capped
		/// by Alignment.
		/// </summary>
		public int PointerWidth;
		public int PointerAlignment;
		/// <summary>
		/// Indexed by a descriptor's ImplicitWidth or OrdinalWidth code: with the defaults,
		/// implicit code 3 means 4 bytes, every nonzero ordinal code means 4 bytes, and code 0
		/// means 0 in both.
		/// </summary>
		public int[] ImplicitWidth;
		public int[] OrdinalWidth;

		/// <summary>
		/// Caches indexed by descriptor Id: -1 in TypeAlignments and -2 in TypeSizes mean not yet
		/// computed; TypeSizes needs -2 because -1 is a real result meaning the size can't be
		/// determined.
		/// </summary>
		private int[] TypeAlignments;
		private int[] TypeSizes;

		/// <summary>
		/// Set by the first time record that carries an ordinal value; later time records are
		/// ignored.
		/// </summary>
		private bool TimeStampInited;
		private uint TimeStampSec; // seconds from 1.1.1970
		private uint TimeStampCount; // count at time of FileIntro

		/// <summary>
		/// First lines of the app-version and trace-name records; each stays null until seen, and
		/// WriteFileIntro skips it while null. CoreTraceName also prefixes handle names in
		/// GetHandleName.
		/// </summary>
		private string CoreAppVersion;
		private string CoreTraceName;

		/// <summary>
		/// Starts with defaults that hold until a type-size record arrives: little-endian,
		/// alignment 8 and 4-byte pointers, so PointerAlignment starts at 4. The validity scope
		/// begins at aStartValidityIndex and has no end.
		/// </summary>
		public TraceCoreInfo(TraceCoreInfoLink Link, long aStartValidityIndex)
		{
			StartValidityIndex = aStartValidityIndex;
			StopValidityIndex = Int64.MaxValue;

			this.Link = Link;

			BigEndian = false;
			Alignment = 8;
			PointerWidth = 4;
			ImplicitWidth = new int[] { 0, 1, 2, 4, 8 };
			OrdinalWidth = new int[] { 0, 4, 4, 4, 4 };
			RecordHeadSize = 12; // default

			CoreTypesSizeValid = false;

			PointerAlignment = PointerWidth;
			if(Alignment < PointerAlignment)
				PointerAlignment = Alignment;

			// Descriptor Ids index these arrays directly, so every Id must be less than their
			// length.
			TypeAlignments = new int[2351];
			for(int Idx = 0; Idx < TypeAlignments.Length; Idx++)
				TypeAlignments[Idx] = -1;

			TypeSizes = new int[2351];
			for(int Idx = 0; Idx < TypeSizes.Length; Idx++)
				TypeSizes[Idx] = -2;
			
		}
		/// <summary>
		/// Prints the core id in hex at width 2, then the validity range; an open scope shows
		/// Int64.MaxValue as its end.
		/// </summary>
		public override string ToString()
		{
			return String.Format("CORE\tId:{0,2:x}  Validity : {1,5}-{2,5}",
				Link.CoreId, StartValidityIndex, StopValidityIndex);
		}


		/// <summary>
		/// Struct, union and typedef Ids are resolved through the descriptor tables of the reader
		/// reached via Link.
		/// </summary>
		public TraceDescriptors Descs
		{
			get
			{
				return Link.Reader.Descs;
			}
		}

		/// <summary>
		/// Byte 0 is a format code and only format 0 is understood: byte 1 becomes Alignment and
		/// PointerAlignment is recomputed as min(PointerWidth, Alignment). Example: bytes {0, 4}
		/// give Alignment 4 and PointerAlignment 4. The array needs at least one byte, and two for
		/// format 0. CoreTypesSizeValid is never cleared here, so after one format-0 record it
		/// stays true.
		/// </summary>
		private void ParseTypeSizes(byte[] Sizes)
		{
			CoreTypeSizes = (byte[])Sizes.Clone();
			byte Format = CoreTypeSizes[0];
			if(Format == 0)
			{
				Alignment = CoreTypeSizes[1];
				PointerAlignment = PointerWidth;
				if(Alignment < PointerAlignment)
					PointerAlignment = Alignment;
				CoreTypesSizeValid = true;
			}
			if(!(CoreTypesSizeValid))
				RecordHeadSize = 12;
		}

		/// <summary>
		/// Takes the largest of: the width for ImplicitWidth, PointerAlignment when the type
		/// contains a pointer, the width for OrdinalWidth, and ExplicitWidth; then caps it at the
		/// core Alignment. Example with defaults: implicit code 1 (1 byte) plus a pointer gives 4;
		/// implicit code 4 gives 8, or only 4 once Alignment is 4.
		/// </summary>
		private int ComputeTypeAlignment(BaseTypeDescriptor Desc)
		{
			int Alignment = ImplicitWidth[Desc.ImplicitWidth];
			if(Desc.ContainsPointer && (PointerAlignment > Alignment))
				Alignment = PointerAlignment;

			int Ordinal = OrdinalWidth[Desc.OrdinalWidth];
			if(Ordinal > Alignment)
				Alignment = Ordinal;

			if(Desc.ExplicitWidth > Alignment)
				Alignment = Desc.ExplicitWidth;

			if(Alignment > this.Alignment)
				Alignment = this.Alignment;

			return Alignment;
		}

		/// <summary>
		/// Results are cached by Id for the life of this object, so the first call for an Id fixes
		/// its alignment.
		/// </summary>
		public int GetTypeAlignment(BaseTypeDescriptor Desc)
		{
			int Alignment = TypeAlignments[(int)Desc.Id];
			if(Alignment == -1)
			{
				Alignment = ComputeTypeAlignment(Desc);
				TypeAlignments[(int)Desc.Id] = Alignment;
				return Alignment;
			}
			return Alignment;
		}

		/// <summary>
		/// Chooses the size by the descriptor's contents: enums and bitfields use the ordinal
		/// width, primitives their explicit or implicit width, and pointers PointerWidth. Structs,
		/// unions and typedefs recurse through their own descriptors. Any other contents value
		/// throws NotImplementedException.
		/// </summary>
		private int ComputeBaseTypeSize(BaseTypeDescriptor BT)
		{
			switch(BT.Contents)
			{
			case TypeContents.Enum:
				return OrdinalWidth[BT.OrdinalWidth];
			case TypeContents.PrimitiveExplicitWidth:
				return BT.ExplicitWidth;
			case TypeContents.PrimitiveImplicitWidth:
				return ImplicitWidth[BT.ImplicitWidth];
			case TypeContents.Pointer:
				return PointerWidth;
			case TypeContents.Struct:
				return ComputeStructureSize(Descs.GetStructureDesc(BT.Id));
			case TypeContents.Union:
				return ComputeUnionSize(Descs.GetUnionDesc(BT.Id));
			case TypeContents.Bitfield:
				return OrdinalWidth[BT.OrdinalWidth];
			case TypeContents.Typedef:
				return ComputeTypedefSize(Descs.GetTypedefDesc(BT.Id));
			}
			throw new NotImplementedException();
		}

		/// <summary>
		/// A pointer member counts as PointerWidth whatever it points to; otherwise it takes the
		/// base type's size and passes -1 up unchanged. Arrays multiply by ArraySize, and an
		/// ArraySize of 0 gives -1. Example: an array of 3 four-byte ints gives 12.
		/// </summary>
		private int ComputeUnionMemberSize(UnionMemberDescriptor MD)
		{
			int Res = 0;
			if(MD.IsPointer)
			{
				Res = PointerWidth;
			}
			else
			{
				Res = this.GetBaseTypeSize(MD.Desc);
				if(Res == -1)
					return -1;
			}
			if(MD.IsArray)
			{
				if(MD.ArraySize == 0)
					return -1;
				Res *= MD.ArraySize;
			}
			return Res;
		}		
		/// <summary>
		/// The size is that of the largest member, the default member included. Any member of
		/// unknown size (-1) makes the whole union -1. A union with no members and no default gives
		/// 0. No padding to the union's alignment is added.
		/// </summary>
		private int ComputeUnionSize(UnionDescriptor UD)
		{
			int Res = 0;
			if(UD.DefaultMember != null)
			{
				Res = ComputeUnionMemberSize(UD.DefaultMember);
				if(Res == -1)
					return -1;
			}
			foreach(UnionMemberDescriptor MD in UD.Members.Values)
			{
				int MemberSize = ComputeUnionMemberSize(MD);
				if(MemberSize == -1)
					return -1;
				if(MemberSize > Res)
					Res = MemberSize;
			}
			return Res;
		}

		/// <summary>
		/// Rounds Offset up to a multiple of Alignment. The compound subtraction reads Offset
		/// before the inner assignment stores the remainder, so it takes the remainder off the
		/// bumped value. Example: Offset 6, Alignment 4: 6+3=9, 9%4=1, 9-1=8; Offset 8 stays 8.
		/// Alignment must be at least 1, or the modulo throws.
		/// </summary>
		private void AlignOffset(ref int Offset, int Alignment)
		{
			Offset += Alignment - 1;
			Offset -= (Offset = Offset % Alignment);
		}
		/// <summary>
		/// Lays members out in order, aligning each start and then adding its size. The result is
		/// the end offset of the last member and is not rounded up to the structure's own
		/// alignment. Example: a 1-byte member, then a 4-byte member aligned to 4: offset 1 rounds
		/// to 4, giving 8. An unknown member size or an array of size 0 gives -1; an empty
		/// structure gives 0.
		/// </summary>
		private int ComputeStructureSize(StructureDescriptor SD)
		{
			int Offset = 0;
			foreach(StructureMemberDescriptor MD in SD.Members)
			{
				int Size = 0;
				int Alignment;
				if(MD.IsPointer)
				{
					Size = PointerWidth;
					Alignment = PointerAlignment;
				}
				else
				{
					// The alignment is fetched before the -1 check, so it is cached even when the
					// size turns out unknown.
					Size = this.GetBaseTypeSize(MD.Desc);
					Alignment = this.GetTypeAlignment(MD.Desc);
					if(Size == -1)
						return -1;
				}
				// An array keeps its element type's alignment; only the size grows.
				if(MD.IsArray)
				{
					if(MD.ArraySize == 0)
						return -1;
					Size *= MD.ArraySize;
				}
				AlignOffset(ref Offset, Alignment);

				Offset += Size;
			}
			return Offset;
		}

		/// <summary>
		/// Follows the same rules as ComputeUnionMemberSize: pointers count as PointerWidth, -1
		/// passes up, arrays multiply, and ArraySize 0 gives -1.
		/// </summary>
		private int ComputeTypedefMemberSize(TracePrint.Descriptors.TypedefMemberDescriptor MD)
		{
			int Res = 0;
			if(MD.IsPointer)
			{
				Res = PointerWidth;
			}
			else
			{
				Res = this.GetBaseTypeSize(MD.Desc);
				if(Res == -1)
					return -1;
			}
			if(MD.IsArray)
			{
				if(MD.ArraySize == 0)
					return -1;
				Res *= MD.ArraySize;
			}
			return Res;
		}
		/// <summary>
		/// Only the first member decides the size because the loop breaks after it; a typedef with
		/// no members gives -1.
		/// </summary>
		private int ComputeTypedefSize(TracePrint.Descriptors.TypedefDescriptor TD)
		{
			int Res = -1;

			foreach(TracePrint.Descriptors.TypedefMemberDescriptor MD in TD.Members)
			{
				Res = this.ComputeTypedefMemberSize(MD);
				break;
			}
			return Res;
		}
		/// <summary>
		/// Memoizes by Id with -2 as the empty mark, so an unknown size (-1) is cached and not
		/// recomputed. Struct, union and typedef sizes call back into this method for their
		/// members, so member types are cached along the way.
		/// </summary>
		public int GetBaseTypeSize(BaseTypeDescriptor Desc)
		{
			int Size = TypeSizes[(int)Desc.Id];
			if(Size == -2)
			{
				Size = ComputeBaseTypeSize(Desc);
				TypeSizes[(int)Desc.Id] = Size;
				return Size;
			}
			return Size;
		}

		/// <summary>
		/// The first parsed element of a type-size record holds the raw bytes given to
		/// ParseTypeSizes. The parser stays locked until the element has been used.
		/// </summary>
		internal void CoreTypeSizesTraceId(TraceRecord Record)
		{
			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementBinary TypeSizeElement = Record.Parser.Elements[0] as TraceRecordElementBinary;
			ParseTypeSizes(TypeSizeElement.Data);
			Record.UnlockParser();
		}

		/// <summary>
		/// Only the first line of the version string in the record's first element is kept.
		/// </summary>
		internal void CoreAppVersionTraceId(TraceRecord Record)
		{
			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementMultiLineString VersionStringElement = Record.Parser.Elements[0] as TraceRecordElementMultiLineString;
			CoreAppVersion = VersionStringElement.Lines[0];
			Record.UnlockParser();
		}
		/// <summary>
		/// Only the first line is kept; GetHandleName uses it as a core-name prefix.
		/// </summary>
		internal void CoreTraceNameTraceId(TraceRecord Record)
		{
			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementMultiLineString CoreTraceNameElement = Record.Parser.Elements[0] as TraceRecordElementMultiLineString;
			CoreTraceName = CoreTraceNameElement.Lines[0];
			Record.UnlockParser();
		}
		/// <summary>
		/// The check before locking skips the parse once a timestamp is stored. TimeStampSec comes
		/// from the payload and TimeStampCount from the record's own time field.
		/// </summary>
		internal void TimeTraceId(TraceRecord Record)
		{
			if(TimeStampInited)
				return;

			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementOrdinal TimeElement = Record.Parser.Elements[0] as TraceRecordElementOrdinal;
			if((TimeElement != null) && !TimeStampInited)
			{
				TimeStampInited = true;
				TimeStampSec = (uint)TimeElement.ValueInt;
				TimeStampCount = Record.Time;
				// On core 0 the reader's start time is the payload seconds minus the record time
				// divided by 1000, using integer division. Example: seconds 1000 and record time
				// 5500 give 1000 - 5 = 995.
				if(Link.CoreId == 0)
				{
					uint Base = TimeStampSec - (TimeStampCount / 1000);
					Record.Reader.SetStartTime(Base, Record.Index);
				}
			}
			Record.UnlockParser();
		}





		/// <summary>
		/// One lifetime of a handle value on this core, valid from StartValidityIndex through
		/// StopValidityIndex inclusive; the same value can have several lifetimes one after
		/// another.
		/// </summary>
		private class HandleInfo
		{
			public int Value;
			public string Name;
			public KER_HANDLE_TYPE Type;
			public long StartValidityIndex;	// Record that defines beginning of validity scope
			public long StopValidityIndex; // Record that defines end of validity scope or long.MaxValue
			public TraceCoreInfo Owner;

			/// <summary>
			/// Lazily resolved cores: null means not resolved yet, and each property retries the
			/// search on every access while the field stays null.
			/// </summary>
			public TraceCoreInfo m_ThreadCore;
			public TraceCoreInfo m_RemoteCore;

			public HandleInfo(int Value, KER_HANDLE_TYPE Type, long Index, TraceCoreInfo Core)
			{
				this.Value = Value;
				this.Type = Type;
				this.Name = string.Empty;
				this.StartValidityIndex = Index;
				this.StopValidityIndex = Int64.MaxValue;
				this.Owner = Core;
				this.m_ThreadCore = null;
				this.m_RemoteCore = null;
			}

			/// <summary>
			/// Base handles have no parameters; HandleRemoteThreadInfo overrides this to read its
			/// channel and thread ids.
			/// </summary>
			public virtual void SetPars(TraceRecord Record)
			{
			}

			/// <summary>
			/// A plain handle's thread core is the core that owns the handle.
			/// </summary>
			protected virtual void SearchThreadCore()
			{
				m_ThreadCore = Owner;
			}

			public TraceCoreInfo ThreadCore
			{
				get
				{
					if(m_ThreadCore == null)
						SearchThreadCore();
					return m_ThreadCore;
				}
			}

			/// <summary>
			/// Plain handles have no remote core, so RemoteCore stays null for them.
			/// </summary>
			protected virtual void SearchRemoteCore()
			{
			}

			public TraceCoreInfo RemoteCore
			{
				get
				{
					if(m_RemoteCore == null)
						SearchRemoteCore();
					return m_RemoteCore;
				}
			}


			/// <summary>
			/// Starts a synthetic HANDLE_MNG record whose body begins with the handle value, its
			/// type and the event, 4 bytes each; callers then append the event's own fields.
			/// </summary>
			protected FileIntroTraceRecord AllocRecord(TraceCoreInfo Core, KER_INDEP_CORE_E_TRACE_HANDLE_EVENT Event)
			{
				FileIntroTraceRecord Rec = new FileIntroTraceRecord(Core, KerDefinesTraceIds.HANDLE_MNG);
				Rec.W.Write((int)Value);
				Rec.W.Write((uint)((int)Type));
				Rec.W.Write((uint)((int)Event));
				return Rec;
			}

			/// <summary>
			/// Writes a CREATE record carrying the name as a zero-terminated string, then any
			/// SET_PARS record from StorePars, so the handle appears before its parameters.
			/// </summary>
			internal void StoreToWriteFileIntro(TraceCoreInfo Core, BinaryWriter W)
			{
				FileIntroTraceRecord Rec = AllocRecord(Core, KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.CREATE);
				Rec.WriteString(Name);
				Rec.Store(W);
				StorePars(Core, W);
			}

			protected virtual void StorePars(TraceCoreInfo traceCoreInfo, BinaryWriter W)
			{
			}

		}

		/// <summary>
		/// Channel handle whose remote core comes from the core map that a CoreMapInfo with
		/// RemoteId 0 attaches to it when created.
		/// </summary>
		private class HandleMsgBChannelInfo : HandleInfo
		{
			public CoreMapInfo RemoteCoreMap;

			public HandleMsgBChannelInfo(int Value, long Index, TraceCoreInfo Core)
				: base(Value, KER_HANDLE_TYPE.MSGB_CHANNEL, Index, Core)
			{
				RemoteCoreMap = null;
			}
			/// <summary>
			/// Reading Core on the map may ask the reader to update topology. If there is no map,
			/// or its core is still unknown, m_RemoteCore stays null and the next access retries.
			/// </summary>
			protected override void SearchRemoteCore()
			{
				if(RemoteCoreMap != null)
				{
					m_RemoteCore = RemoteCoreMap.Core;
				}
			}
		}

		/// <summary>
		/// Thread on another core reached through a channel: ChanId names a channel handle on this
		/// core and ThreadId a thread handle on the channel's remote core, both looked up at
		/// ParsIndex.
		/// </summary>
		private class HandleRemoteThreadInfo : HandleInfo
		{
			public bool ParsValid;
			public int ChanId;
			public int ThreadId;
			public long ParsIndex;
			public HandleInfo Chan; // Channel
			public HandleInfo Thread; // Thread

			public HandleRemoteThreadInfo(int Value, long Index, TraceCoreInfo Core)
				: base(Value, KER_HANDLE_TYPE.MSGB_REMOTE_THREAD, Index, Core)
			{
			}

			/// <summary>
			/// ParsValid is cleared first, so a payload missing either id leaves the parameters
			/// invalid. The caller must have locked and parsed the record.
			/// </summary>
			public override void SetPars(TraceRecord Record)
			{
				ParsValid = false;
				TraceRecordElementStruct Data = Record.Parser.Elements[0] as TraceRecordElementStruct;
				TraceRecordElementOrdinal ChannelElement = Data.SearchMemberPath("Data.SetPars.MsgBRemoteThread.Chan") as TraceRecordElementOrdinal;
				TraceRecordElementOrdinal ThreadElement = Data.SearchMemberPath("Data.SetPars.MsgBRemoteThread.Thread") as TraceRecordElementOrdinal;
				if((ChannelElement != null) && (ThreadElement != null))
				{
					ParsValid = true;
					ChanId = ChannelElement.ValueInt;
					ThreadId = ThreadElement.ValueInt;
					ParsIndex = Record.Index;
				}
			}

			/// <summary>
			/// Finds the channel handle on the owning core as it was at ParsIndex and takes its
			/// remote core. The channel is cached once found, but nothing is stored while the
			/// channel's core is unknown, so a later access retries.
			/// </summary>
			protected override void SearchRemoteCore()
			{
				if(!ParsValid)
					return;
				if(Chan == null)
				{
					Chan = Owner.SearchHandleInfo(ChanId, ParsIndex);
					if(Chan == null) // ...query changes
						return;
				}
				if((Chan.RemoteCore) == null) // ..query changes
					return; 
				m_RemoteCore = Chan.RemoteCore;
			}

			/// <summary>
			/// Finds the thread handle on the remote core at ParsIndex and takes that handle's own
			/// thread core. For a plain handle that is the remote core itself; for another remote
			/// thread the chain continues.
			/// </summary>
			protected override void SearchThreadCore()
			{
				if(!ParsValid)
					return;
				if(Thread == null)
				{
					if(RemoteCore == null)
						return;
					Thread = RemoteCore.SearchHandleInfo(ThreadId, ParsIndex);
					if(Thread == null) // ...query changes
						return;
				}
				m_ThreadCore = Thread.ThreadCore;
			}


			/// <summary>
			/// A SET_PARS record is written only when SetPars found both ids.
			/// </summary>
			protected override void StorePars(TraceCoreInfo Core, BinaryWriter W)
			{
				if(ParsValid)
				{
					FileIntroTraceRecord Rec = AllocRecord(Core, KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.SET_PARS);
					Rec.W.Write((uint)ChanId);
					Rec.W.Write((uint)ThreadId);
					Rec.Store(W);
				}
			}

		}


		/// <summary>
		/// Handles maps each value to its lifetimes in the order they were added; DestroyedHandles
		/// lists ended lifetimes in the order they were ended, for RecordDeletedToIndex to remove.
		/// </summary>
		private List<HandleInfo> DestroyedHandles = new List<HandleInfo>(256);
		private Dictionary<int, List<HandleInfo>> Handles = new Dictionary<int, List<HandleInfo>>(256);
		private void HandleSetStopValidityIndex(HandleInfo HI, long Index)
		{
			HI.StopValidityIndex = Index;
			DestroyedHandles.Add(HI);
		}

		/// <summary>
		/// Returns the first lifetime whose stop index is at or after Index; start indexes are not
		/// checked. Example: with lifetimes stopping at 99 and at Int64.MaxValue, index 50 gets the
		/// first and index 150 the second.
		/// </summary>
		HandleInfo SearchHandleInfoInLink(List<HandleInfo> L, long Index)
		{
			for(int Idx = 0; Idx < L.Count; Idx++)
			{
				HandleInfo HI = L[Idx];
				if(HI.StopValidityIndex >= Index)
					return HI;
			}
			return null;
		}
		HandleInfo SearchHandleInfo(int Value, long Index)
		{
			List<HandleInfo> L;
			if(!Handles.TryGetValue(Value, out L))
				return null;
			return SearchHandleInfoInLink(L, Index);
		}

		/// <summary>
		/// Reuses the lifetime covering Index when its type matches; otherwise it starts a new one
		/// at Index and ends the newest existing lifetime at Index - 1 if that one still covers
		/// Index. Example: value 7 created at 100, then at 200 with another type: the first
		/// lifetime gets stop 199 and the new one starts at 200.
		/// </summary>
		HandleInfo GetHandleInfo(int Value, KER_HANDLE_TYPE Type, long Index)
		{
			HandleInfo HI = null;
			List<HandleInfo> L;
			if(!(Handles.TryGetValue(Value, out L)))
			{
				L = new List<HandleInfo>();
				Handles[Value] = L;
			}
			else
			{
				HI = SearchHandleInfoInLink(L, Index);
			}
			if((HI == null) || (HI.Type != Type))
			{
				switch(Type)
				{
				case KER_HANDLE_TYPE.MSGB_REMOTE_THREAD:
					HI = new HandleRemoteThreadInfo(Value, Index, this);
					break;
				case KER_HANDLE_TYPE.MSGB_CHANNEL:
					HI = new HandleMsgBChannelInfo(Value, Index, this);
					break;
				default:
					HI = new HandleInfo(Value, Type, Index, this);
					break;
				}
				if(L.Count > 0)
				{
					HandleInfo LastHI = L[L.Count - 1];
					if(LastHI.StopValidityIndex >= Index)
						HandleSetStopValidityIndex(LastHI, Index - 1);
				}
				L.Add(HI);
			}
			return HI;
		}
		private void HandleCreate(int Value, KER_HANDLE_TYPE Type, string Name, TraceRecord Record)
		{
			HandleInfo HI = GetHandleInfo(Value, Type, Record.Index);
			HI.Name = Name;
		}
		/// <summary>
		/// The stop index is the destroy record's own index, so the name still resolves when that
		/// record is printed. An unknown value is ignored.
		/// </summary>
		private void HandleDestroy(int Value, TraceRecord Record)
		{
			HandleInfo HI = SearchHandleInfo(Value, Record.Index);
			if(HI != null)
				HandleSetStopValidityIndex(HI, Record.Index);
		}

		/// <summary>
		/// As in HandleCreate, a name set on an unknown value, or with a different type, starts a
		/// new lifetime.
		/// </summary>
		private void HandleSetName(int Value, KER_HANDLE_TYPE Type, string Name, TraceRecord Record)
		{
			HandleInfo HI = GetHandleInfo(Value, Type, Record.Index);
			HI.Name = Name;
		}

		/// <summary>
		/// The record must already be parsed, because SetPars reads its elements.
		/// </summary>
		private void HandleSetPars(int Value, KER_HANDLE_TYPE Type, TraceRecord Record)
		{
			HandleInfo HI = GetHandleInfo(Value, Type, Record.Index);
			HI.SetPars(Record);
		}

		string GetHandleNameNumeric(int Value, TraceRecordPrinter Printer)
		{
			return string.Format(Printer, "{0}", Value);
		}

		/// <summary>
		/// In numeric format the value is printed through the printer's formatting. Otherwise the
		/// handle is looked up at the index of the record being formatted; an unknown -1 prints as
		/// Kernel and any other unknown value prints as a number.
		/// </summary>
		internal string GetHandleName(int Value, TraceRecordPrinter Printer)
		{
			if(Printer.ThreadNameFormat == Trace.TraceThreadNameFormat.Numeric)
				return GetHandleNameNumeric(Value, Printer);

			HandleInfo HI = SearchHandleInfo(Value, Printer.CurrentFormatedRecord.Index);
			if(HI == null)
			{
				if(Value == -1) // Current thread
					return "Kernel";
				return GetHandleNameNumeric(Value, Printer);
			}
			bool ForceCoreName = false;
			// CoreNameForNonLocal adds the core name when the owner is not core 0 or the handle is
			// a remote thread; CoreNameAlways always adds it. Any other format returns the bare
			// name.
			switch(Printer.ThreadNameFormat)
			{
			case TraceThreadNameFormat.CoreNameForNonLocal:
				if((HI.Owner.Link.CoreId != 0) || (HI.Type == KER_HANDLE_TYPE.MSGB_REMOTE_THREAD))
					ForceCoreName = true;
				break;
			case TraceThreadNameFormat.CoreNameAlways:
				ForceCoreName = true;
				break;
			}
			if(!ForceCoreName)
				return HI.Name;
			// The prefix is the trace name of the core the thread runs on, which for a remote
			// thread can differ from the owner. If that core can't be resolved, the bare name is
			// returned. Example: name Idle on a core named X prints X:Idle.
			TraceCoreInfo ThreadCoreInfo = HI.ThreadCore;
			if(ThreadCoreInfo == null)
				return HI.Name;
			return ThreadCoreInfo.CoreTraceName + ":" + HI.Name;
		}




		/// <summary>
		/// One lifetime of a mapping from LocalId to a core, created through the channel handle
		/// ChanId and valid over its index range like a handle lifetime.
		/// </summary>
		private class CoreMapInfo
		{
			public int LocalId;
			public int RemoteId;
			public int ChanId;
			public long StartValidityIndex;
			public long StopValidityIndex;
			public TraceCoreInfo Owner;
			public HandleMsgBChannelInfo Chan;

			private TraceCoreInfo m_Core;

			/// <summary>
			/// Must be given a locked, parsed MAP_ID_MNG record. On core 0 the mapped core is found
			/// directly through the reader; elsewhere it is left for topology resolution. A mapping
			/// with RemoteId 0 attaches itself to its channel so the channel can find its remote
			/// core.
			/// </summary>
			public CoreMapInfo(int LocalId, TraceRecord Record)
			{
				TraceRecordElementStruct Struct = Record.Parser.Elements[0] as TraceRecordElementStruct;
				TraceRecordElementOrdinal RemoteIdElement = Struct.SearchMemberPath("Data.Create.RemoteId") as TraceRecordElementOrdinal;
				TraceRecordElementOrdinal ChanElement = Struct.SearchMemberPath("Data.Create.Chan") as TraceRecordElementOrdinal;

				this.LocalId = LocalId;
				StartValidityIndex = Record.Index;
				StopValidityIndex = Int64.MaxValue;
				RemoteId = RemoteIdElement.ValueInt;
				ChanId = ChanElement.ValueInt;
				Owner = Record.Core;
				if(Owner.Link.CoreId == 0)
				{
					m_Core = Owner.Link.Reader.CoreSearch(LocalId, Record.Index);
				}
				Chan = Owner.SearchHandleInfo(ChanId, Record.Index) as HandleMsgBChannelInfo;
				if((Chan != null) && (RemoteId == 0))
					Chan.RemoteCoreMap = this;
			}

			public override string ToString()
			{
				return String.Format("MAP   Id:{0,2:x}  Loc:{1,2:x} Rem:{2,2:x}  Validity : {3,5}-{4,5}",
					Owner.Link.CoreId, LocalId, RemoteId,
					StartValidityIndex, StopValidityIndex);
			}
			/// <summary>
			/// WriteFileIntro writes these after the handles, which include the channel named by
			/// ChanId.
			/// </summary>
			public void StoreToWriteFileIntro(TraceCoreInfo Core, BinaryWriter W)
			{
				FileIntroTraceRecord Rec = new FileIntroTraceRecord(Core, KerDefinesTraceIds.MSGB_CORE_MAP_ID_MNG);
				Rec.W.Write((uint)0); // OwnerId is always current core
				Rec.W.Write((uint)LocalId);
				Rec.W.Write((uint)RemoteId);
				Rec.W.Write((uint)ChanId);
				Rec.Store(W);
			}

			/// <summary>
			/// If the core is unknown, this asks the reader to update topology first and then
			/// returns m_Core, which may still be null.
			/// </summary>
			public TraceCoreInfo Core
			{
				get
				{
					if(m_Core == null)
					{
						Owner.Link.Reader.UpdateCoreTopology();
					}
					return m_Core;
				}
			}
			/// <summary>
			/// Raw access with no topology update, used while topology is copied between cores.
			/// </summary>
			public TraceCoreInfo TopologyCore
			{
				get
				{
					return m_Core;
				}
				set
				{
					this.m_Core = value;
				}
			}

		}
		/// <summary>
		/// These use the same layout as the handle tables, keyed by LocalId.
		/// </summary>
		List<CoreMapInfo> DestroyedCoreMaps = new List<CoreMapInfo>(16);
		Dictionary<int, List<CoreMapInfo>> CoreMaps = new Dictionary<int, List<CoreMapInfo>>(16);

		private void CoreMapSetStopValidityIndex(CoreMapInfo CoreMap, long Index)
		{
			CoreMap.StopValidityIndex = Index;
			DestroyedCoreMaps.Add(CoreMap);
		}

		private CoreMapInfo SearchCoreMapInfoInLink(List<CoreMapInfo> L, long Index)
		{
			for(int Idx = 0; Idx < L.Count; Idx++)
			{
				CoreMapInfo MI = L[Idx];
				if(MI.StopValidityIndex >= Index)
					return MI;
			}
			return null;
		}
		private CoreMapInfo SearchCoreMapInfo(int LocalId, long Index)
		{
			List<CoreMapInfo> L;
			if(!CoreMaps.TryGetValue(LocalId, out L))
				return null;
			return SearchCoreMapInfoInLink(L, Index);
		}

		/// <summary>
		/// A LocalId still in use has its current mapping ended at Record.Index - 1, so the new
		/// mapping alone covers this record.
		/// </summary>
		void CreateCoreMap(int LocalId, TraceRecord Record)
		{
			List<CoreMapInfo> L;
			CoreMapInfo CM;
			if(!(CoreMaps.TryGetValue(LocalId, out L)))
			{
				L = new List<CoreMapInfo>();
				CoreMaps[LocalId] = L;
			}
			else
			{
				CM = SearchCoreMapInfoInLink(L, Record.Index);

				if(CM != null)
				{
					// ID recycling is not validated; an existing mapping is ended here.
					CoreMapSetStopValidityIndex(CM, Record.Index - 1);
				}
			}
			CM = new CoreMapInfo(LocalId, Record);
			L.Add(CM);
		}
		/// <summary>
		/// The mapping stays valid through the delete record itself.
		/// </summary>
		void DeleteCoreMap(int LocalId, TraceRecord Record)
		{
			CoreMapInfo CM = SearchCoreMapInfo(LocalId, Record.Index);
			if(CM != null)
				CoreMapSetStopValidityIndex(CM, Record.Index);
		}


		/// <summary>
		/// On core 0 the reader is also told to create or delete the core, and for CREATE this
		/// happens before the CoreMapInfo constructor looks up the core by the same LocalId. Other
		/// actions are ignored. The map is built while the parser is still locked because the
		/// constructor reads parsed elements.
		/// </summary>
		internal void CoreMapIdMngTraceId(TraceRecord Record)
		{
			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementStruct Data = Record.Parser.Elements[0] as TraceRecordElementStruct;
			TraceRecordElementOrdinal LocalIdElement = Data.GetMember("LocalId", true) as TraceRecordElementOrdinal;
			TraceRecordElementEnum ActionElement = Data.GetMember("Action", true) as TraceRecordElementEnum;
			KER_MSGB_CORE_E_MAP_ID_ACTION Action = (KER_MSGB_CORE_E_MAP_ID_ACTION)ActionElement.ValueInt;
			switch(Action)
			{
			case KER_MSGB_CORE_E_MAP_ID_ACTION.CREATE:
				if(Record.Core.Link.CoreId == 0)
					Record.Reader.CoreCreate(LocalIdElement.ValueInt);
				CreateCoreMap(LocalIdElement.ValueInt, Record);
				break;
			case KER_MSGB_CORE_E_MAP_ID_ACTION.DELETE:
				if(Record.Core.Link.CoreId == 0)
					Record.Reader.CoreDelete(LocalIdElement.ValueInt);
				DeleteCoreMap(LocalIdElement.ValueInt, Record);
				break;
			}
			Record.UnlockParser();
		}

		/// <summary>
		/// The name path differs between CREATE and SET_NAME, DESTROY needs only the value, and
		/// SET_PARS passes on the still-parsed record. Other events are ignored.
		/// </summary>
		internal void HandleMngTraceId(TraceRecord Record)
		{
			Record.LockParser();
			Record.Parser.ParseRecord();
			TraceRecordElementStruct Data = Record.Parser.Elements[0] as TraceRecordElementStruct;
			TraceRecordElementOrdinal HandleElement = Data.GetMember("Handle", true) as TraceRecordElementOrdinal;
			TraceRecordElementEnum EventElement = Data.GetMember("Event", true) as TraceRecordElementEnum;
			TraceRecordElementOrdinal TypeElement = Data.SearchMemberPath("Type") as TraceRecordElementOrdinal;
			KER_INDEP_CORE_E_TRACE_HANDLE_EVENT Event = (KER_INDEP_CORE_E_TRACE_HANDLE_EVENT)EventElement.ValueInt;
			switch(Event)
			{
			case KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.CREATE:
				TraceRecordElementString NameElement = Data.SearchMemberPath("Data.Create.Name") as TraceRecordElementString;
				HandleCreate(HandleElement.ValueInt, (KER_HANDLE_TYPE)TypeElement.ValueInt, NameElement.Value, Record);
				break;
			case KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.SET_NAME:
				NameElement = Data.SearchMemberPath("Data.SetName.Name") as TraceRecordElementString;
				HandleSetName(HandleElement.ValueInt, (KER_HANDLE_TYPE)TypeElement.ValueInt, NameElement.Value, Record);
				break;
			case KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.DESTROY:
				HandleDestroy(HandleElement.ValueInt, Record);
				break;
			case KER_INDEP_CORE_E_TRACE_HANDLE_EVENT.SET_PARS:
				HandleSetPars(HandleElement.ValueInt, (KER_HANDLE_TYPE)TypeElement.ValueInt, Record);
				break;
			}
			Record.UnlockParser();
		}

		/// <summary>
		/// Removes ended handle and map lifetimes whose stop index is below Index, taking them from
		/// the front of the destroyed lists. The scan stops at the first entry still needed, so it
		/// relies on those lists being ordered by stop index.
		/// </summary>
		internal void RecordDeletedToIndex(long Index)
		{
			// Handle only removing.
			// ...no handles are dynamicly created during txt format but only once.

			{
				while(DestroyedHandles.Count > 0)
				{
					HandleInfo HI = DestroyedHandles[0];
					if(HI.StopValidityIndex >= Index)
						break;
					DestroyedHandles.RemoveAt(0);
					List<HandleInfo> L;
					if(!(Handles.TryGetValue(HI.Value, out L)))
						return;
					L.Remove(HI);
					if(L.Count == 0)
						Handles.Remove(HI.Value);
				}
			}
			{
				while(DestroyedCoreMaps.Count > 0)
				{
					CoreMapInfo HI = DestroyedCoreMaps[0];
					if(HI.StopValidityIndex >= Index)
						return;
					DestroyedCoreMaps.RemoveAt(0);
					List<CoreMapInfo> L;
					if(!(CoreMaps.TryGetValue(HI.LocalId, out L)))
						return;
					L.Remove(HI);
					if(L.Count == 0)
						CoreMaps.Remove(HI.LocalId);
				}
			}
		}

		/// <summary>
		/// Synthetic record built in memory: the body is written through W, and Store then prefixes
		/// a 12-byte header.
		/// </summary>
		class FileIntroTraceRecord
		{
			public TracePrintGenerated.KerDefinesTraceIds Id;
			public TraceCoreInfo Core;
			public MemoryStream Body;
			public BinaryWriter W;

			public FileIntroTraceRecord(TraceCoreInfo Core, TracePrintGenerated.KerDefinesTraceIds Id)
			{
				this.Id = Id;
				this.Core = Core;
				Body = new MemoryStream(256);
				W = new BinaryWriter(Body);
			}

			/// <summary>
			/// Characters go through the BinaryWriter's encoding, UTF-8 by default, followed by a 0
			/// terminator; a null string writes the terminator alone.
			/// </summary>
			public void WriteString(string S)
			{
				if(S != null)
				{
					Char []c = S.ToCharArray();
					W.Write(c);
				}
				W.Write((byte)0);
			}
			public void Store(BinaryWriter Out)
			{
				// Write = Store + Close
				int Size = (int)Body.Position;
				// GetBuffer returns the whole internal buffer, so only the first Size bytes, up to
				// Body.Position, are copied.
				byte[] Bytes = Body.GetBuffer();

				// The header holds body size, core id, this core's first-timestamp count, record
				// id and a zero field: 2+2+4+2+2 = 12 bytes. Size is cast to ushort, so a body
				// must stay under 65536 bytes.
				Out.Write((ushort)Size);
				Out.Write((ushort)Core.Link.CoreId);
				Out.Write((uint)Core.TimeStampCount);
				Out.Write((ushort)Id);
				Out.Write((ushort)0);
				Out.Write(Bytes, 0, Size);
				// Closing W also closes Body, so each record can be stored only once.
				W.Close();
			}
		}
		/// <summary>
		/// Writes the state valid at FromIndex: type sizes, then on core 0 the app version and
		/// first timestamp, then the trace name, handles and core maps. An entry is included when
		/// it started before FromIndex and stops after it, so one ending exactly at FromIndex is
		/// left out.
		/// </summary>
		internal void WriteFileIntro(BinaryWriter W, long FromIndex)
		{
			FileIntroTraceRecord Rec;
			if(CoreTypeSizes != null)
			{
				Rec = new FileIntroTraceRecord(this, TracePrintGenerated.KerDefinesTraceIds.CORE_TYPE_SIZES);
				Rec.W.Write(CoreTypeSizes);
				Rec.Store(W);
			}
			if(Link.CoreId == 0)
			{
				if(CoreAppVersion != null)
				{
					Rec = new FileIntroTraceRecord(this, TracePrintGenerated.KerDefinesTraceIds.CORE_APP_VERSION);
					Rec.WriteString(CoreAppVersion);
					Rec.Store(W);
				}
				if(TimeStampInited)
				{
					Rec = new FileIntroTraceRecord(this, TracePrintGenerated.KerDefinesTraceIds.TIME);
					Rec.W.Write((uint)TimeStampSec);
					Rec.Store(W);
				}
			}
			if(CoreTraceName != null)
			{
				Rec = new FileIntroTraceRecord(this, TracePrintGenerated.KerDefinesTraceIds.CORE_TRACENAME);
				Rec.WriteString(CoreTraceName);
				Rec.Store(W);
			}
			
			List<HandleInfo> ThreadToStore = new List<HandleInfo>(256);
			List<HandleInfo> OtherHandleToStore = new List<HandleInfo>(256);
			foreach(List<HandleInfo> L in Handles.Values)
			{
				for(int Idx = 0; Idx < L.Count; Idx++)
				{
					HandleInfo HI = L[Idx];
					// The scan relies on each list being in start order: the first lifetime
					// starting at or after FromIndex ends it.
					if(HI.StartValidityIndex >= FromIndex)
						break;
					if(HI.StopValidityIndex > FromIndex)
					{
						if((HI.Type == KER_HANDLE_TYPE.MSGB_REMOTE_THREAD))
							ThreadToStore.Add(HI);
						else
							OtherHandleToStore.Add(HI);
					}
				}
			}
			// Store fundamental kernel objects first.
			// Remote thread requires channel.
			// Channel requires fundamental kernel objects on remote core
			foreach(HandleInfo HI in OtherHandleToStore) // Fundamental handle types
			{
				HI.StoreToWriteFileIntro(this, W);
			}
			foreach(HandleInfo HI in ThreadToStore) // Remote threads
			{
				HI.StoreToWriteFileIntro(this, W);
			}
			{
				List<CoreMapInfo> MapsToStore = new List<CoreMapInfo>(256);
				foreach(List<CoreMapInfo> L in CoreMaps.Values)
				{
					for(int Idx = 0; Idx < L.Count; Idx++)
					{
						CoreMapInfo MI = L[Idx];
						if(MI.StartValidityIndex >= FromIndex)
							break;
						if(MI.StopValidityIndex > FromIndex)
							MapsToStore.Add(MI);
					}
				}
				foreach(CoreMapInfo MI in MapsToStore)
				{
					MI.StoreToWriteFileIntro(this, W);
				}
			}

		}
		/// <summary>
		/// For each mapping relayed from another core, this finds that core through the mapping's
		/// channel and lets it fill in the mapped core. Example: this core maps LocalId 3 with
		/// RemoteId 5 over a channel to core S; S's own mapping for LocalId 5 supplies the core
		/// that LocalId 3 refers to here.
		/// </summary>
		internal void UpdateCoreTopology()
		{
			foreach(List<CoreMapInfo> L in CoreMaps.Values)
			{
				foreach(CoreMapInfo CM in L)
				{
					if(CM.RemoteId != 0) // This mapping was relayed to us from other CORE
					{
						// Search source core of mapping
						TraceCoreInfo SourceCore = CM.Chan.RemoteCore;
						if(SourceCore != null)
						{
							SourceCore.UpdateCoreTopology(CM);
						}
					}
				}
			}
		}


		/// <summary>
		/// Runs on the source core: finds its mapping for Map.RemoteId as of the relayed map's
		/// start index and copies that core without starting another update. If no mapping is
		/// found, Map is left unchanged.
		/// </summary>
		private void UpdateCoreTopology(CoreMapInfo Map)
		{
			CoreMapInfo CoreMap = SearchCoreMapInfo(Map.RemoteId, Map.StartValidityIndex);
			if(CoreMap != null)
			{
				Map.TopologyCore = CoreMap.TopologyCore;
			}
		}








		public TraceRecordElementOrdinal CoreIdAddress
		{
			get
			{
				return Link.CoreIdAddress;
			}
		}





	}
}
