/*
 * Builds a tree of typed trace elements by reading binary trace data through the owner's Parser.
 * GetNewTypeElement picks a concrete element class from the Contents of a type descriptor. Each
 * typed element first aligns the stream and then reads its own contents, and struct elements
 * create and parse one child per member descriptor. Parsed values are exposed through IConvertible
 * and IFormattable for printing. SearchMemberPath, GetMember and SearchElement navigate the
 * finished tree by dotted paths, and trace addresses are registered with the Parser as members are
 * created or found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CommonUtils.DefsGen;
namespace Wrapper.TracePrint
{
	/// <summary>
	/// Common base of every element that has a type descriptor. It holds the element's name, its
	/// descriptor and its position in an array, and it provides the factory, the path search and
	/// the gathering of array siblings.
	/// </summary>
	public class TraceRecordElementBaseType : TraceRecordElementBase
	{
		public string Name;
		public BaseTypeDescriptor Desc;
		public bool IsExplicitPointer;
		/// <summary>
		/// Stays -1 for members that are not array entries. Array parsing in the constructed types
		/// sets it to 0, 1, 2, … in read order.
		/// </summary>
		public int ArrayIndex;
		/// <summary>
		/// Built and cached on the first read of AccessName.
		/// </summary>
		private string m_AccessName;
		/// <summary>
		/// Two nulls compare equal and a single null compares unequal. Otherwise the first
		/// element's virtual Equals decides: ordinals compare values, chars compare characters, and
		/// constructed types compare their children in order.
		/// </summary>
		public static bool Equals(TraceRecordElementBaseType element1, TraceRecordElementBaseType element2)
		{
			if (element1 == null && element2 == null) 
				return true;
			
			if (element1 == null || element2 == null)
				return false;

			return element1.Equals(element2);
		}
		public static TraceRecordElementBase GetNewTypeElement(ITraceRecordElementOwner Owner, TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			return GetNewTypeElement(Owner, Id, String.Empty);
		}
		/// <summary>
		/// Looks up the descriptor by Id in the parser's Descs table and dispatches on its
		/// Contents. Any Contents value without a case here returns null.
		/// </summary>
		public static TraceRecordElementBaseType GetNewTypeElement(ITraceRecordElementOwner Owner, TracePrintGenerated.KerDefinesGeneratedTypes Id, string Name)
		{
			BaseTypeDescriptor D = Owner.Parser.Descs[Id];
			switch (D.Contents)
			{
				case TypeContents.PrimitiveExplicitWidth:
					return GetPrimitiveExplicitWidth(Owner, D, Name);
				case TypeContents.PrimitiveImplicitWidth:
					return GetPrimitiveImplicitWidth(Owner, D, Name);
				case TypeContents.Struct:
					return GetStruct(Owner, D, Name);
				case TypeContents.Union:
					return GetUnion(Owner, D, Name);
				case TypeContents.Bitfield:
					return GetBitfield(Owner, D, Name);
				case TypeContents.Enum:
					return GetEnum(Owner, D, Name);
				case TypeContents.Pointer:
					return GetPointer(Owner, D, Name);
				case TypeContents.Typedef:
					return GetTypedef(Owner, D, Name);
				default:
					return null;
			}
		}
		/// <summary>
		/// Used for member descriptors flagged as pointers, which carry their own PointerDepth.
		/// GetPointer below is the path for C pointer types and always uses depth 1 with Explicit
		/// false.
		/// </summary>
		public static TraceRecordElementBaseType GetNewExplicitPointerElement(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, int Depth)
		{
			return new TraceRecordElementPointer(Owner, D, Name, true, Depth);
		}
		private static TraceRecordElementBaseType GetTypedef(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			return new TraceRecordElementTypedef(Owner, D, Name);
		}
		private static TraceRecordElementBaseType GetPointer(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			return new TraceRecordElementPointer(Owner, D, Name, false, 1);
		}
		private static TraceRecordElementBaseType GetPrimitiveImplicitWidth(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			// The byte width comes from the record core's ImplicitWidth table, indexed by the
			// descriptor's ImplicitWidth. KER_T_CHAR is the exception: it becomes a char element
			// that reads a single byte whatever width the table gives.
			int Width = Owner.Parser.Record.Core.ImplicitWidth[D.ImplicitWidth];
			if (D.Id == TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_CHAR)
				return new TraceRecordElementChar(Owner, D, Name);
			return new TraceRecordElementOrdinal(Owner, D, Name, Width);
		}
		private static TraceRecordElementBaseType GetPrimitiveExplicitWidth(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			return new TraceRecordElementOrdinal(Owner, D, Name, D.ExplicitWidth);
		}
		private static TraceRecordElementBaseType GetEnum(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			// Enums and bitfields take their byte width from the core's OrdinalWidth table rather
			// than from the descriptor itself.
			int Width = Owner.Parser.Record.Core.OrdinalWidth[D.OrdinalWidth];
			return new TraceRecordElementEnum(Owner, D, Name, Width);
		}
		private static TraceRecordElementBaseType GetBitfield(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			int Width = Owner.Parser.Record.Core.OrdinalWidth[D.OrdinalWidth];
			return new TraceRecordElementBitfield(Owner, D, Name, Width);
		}
		private static TraceRecordElementBaseType GetStruct(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			return new TraceRecordElementStruct(Owner, D, Name);
		}

		private static TraceRecordElementBaseType GetUnion(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
		{
			// This constructor takes the descriptor before the owner, unlike the other element
			// constructors.
			return new TraceRecordElementUnion(D, Owner, Name);
		}
		public TraceRecordElementBaseType(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string a_Name)
			: base(Owner)
		{
			Name = a_Name;
			Desc = D;
			// Every element starts out as a non-array element until array parsing assigns an
			// index.
			ArrayIndex = -1;
		}
		public string AccessName
		{
			get
			{
				if (m_AccessName == null)
				{
					// For example, Name "x" with ArrayIndex 2 gives "x[2].". The text is cached,
					// so changes to Name or ArrayIndex after the first read are not reflected.
					m_AccessName = String.Format("{0}[{1}].", Name, ArrayIndex);
				}
				return m_AccessName;
			}
		}
		public virtual byte[] DumpData
		{
			get
			{
				return null;
			}
		}
		protected virtual void ParseTypeContents()
		{
		}
		/// <summary>
		/// Sealed so that every typed element aligns the stream before it reads anything.
		/// Subclasses put their reading in ParseTypeContents instead of overriding this method.
		/// </summary>
		protected sealed override void ParseContents()
		{
			Parser.AlignStream(this);
			ParseTypeContents();
		}
		/// <summary>
		/// The core decides the alignment from the descriptor. Pointer and IE elements override
		/// this with the core's pointer alignment and record alignment.
		/// </summary>
		public virtual int GetTypeAlignment()
		{
			return Parser.Record.Core.GetTypeAlignment(Desc);
		}
		/// <summary>
		/// Leaf types have no members and return null. Struct elements override this to resolve
		/// names.
		/// </summary>
		public virtual TraceRecordElementBaseType GetMember(string MemberName, bool caseSensitive = true)
		{
			return null;
		}
		/// <summary>
		/// Walks up the ElementTypeParent chain and returns the first message-head ancestor, or
		/// null when it reaches the top without finding one.
		/// </summary>
		private TraceRecordElementBaseType MessHeadParent()
		{
			TraceRecordElementBaseType ParentType = ElementTypeParent;
			if (ParentType != null)
			{
				if (ParentType is TraceRecordElementMessageHead)
				{
					return ParentType;
				}
				return ParentType.MessHeadParent();
			}
			return null;
		}
		private TraceRecordElementBaseType UnionSelector(TraceRecordElementBaseType M)
		{
			TraceRecordElementUnion Union = M as TraceRecordElementUnion;
			if (Union == null)
				return null;
			return Union.Selector;
		}
		/// <summary>
		/// A union's selected body is taken to be its first child. A union with no children gives
		/// null.
		/// </summary>
		private TraceRecordElementBaseType UnionSelectedBody(TraceRecordElementBaseType M)
		{
			TraceRecordElementUnion Union = M as TraceRecordElementUnion;
			if (Union == null)
				return null;
			if (Union.Elements.Count == 0)
				return null;
			return Union.Elements[0] as TraceRecordElementBaseType;
		}
		/// <summary>
		/// Resolves a dot-separated path step by step, starting at this element. "$T" stays put,
		/// "$P" moves to the parent, "$M" moves to the message head, "$S" moves to a union's
		/// selector and "$B" moves to a union's body. Any other "$" token gives null, and plain
		/// names go through GetMember case-sensitively. For example, "$P.len" returns the parent's
		/// member len. The walk returns null as soon as a step fails.
		/// </summary>
		public TraceRecordElementBaseType SearchMemberPath(string Path)
		{
			string[] Names = Path.Split('.');
			TraceRecordElementBaseType Result = this;
			foreach (string Name in Names)
			{
				// An empty segment ends the walk and returns the current result, so "a." resolves
				// the same way as "a".
				if (Name.Length == 0)
					break;
				if (Name[0] == '$')
				{
					switch (Name[1])
					{
						case 'T':
							break;
						case 'P':
							Result = Result.ElementTypeParent;
							break;
						case 'M':
							// The message head is searched from the element the path started at,
							// not from the current Result.
							Result = MessHeadParent();
							break;
						case 'S':
							Result = Result.UnionSelector(Result);
							break;
						case 'B':
							Result = Result.UnionSelectedBody(Result);
							break;
						default:
							Result = null;
							break;
					}
				}
				else
				{
					Result = Result.GetMember(Name, true);
				}
				if (Result == null)
				{
					return null;
				}
			}
			return Result;
		}
		/// <summary>
		/// Resolves each path on its own. Paths that do not resolve leave null entries in the
		/// result.
		/// </summary>
		public Object[] GetFields(string[] Fields)
		{
			Object[] Result = new Object[Fields.Length];
			for (int i = 0; i < Fields.Length; i++)
			{
				Result[i] =SearchMemberPath(Fields[i]);
			}
			return Result;
		}
		public virtual bool IsConstructed
		{
			get { return false; }
		}
		/// <summary>
		/// Converts each convertible element with ToInt32. The array is sized to the full input
		/// count, and elements that are not convertible do not advance the write index.
		/// </summary>
		static int[] ArrayToInt(List<TraceRecordElementBaseType> Array)
		{
			if (Array == null)
				return null;
			int[] Result = new int[Array.Count];
			int i = 0;
			foreach (TraceRecordElementBaseType Element in Array)
			{
				TraceRecordElementConvertible conv = Element as TraceRecordElementConvertible;
				if (conv != null)
					Result[i++] = conv.ToInt32(null);
			}
			return Result;
		}
		/// <summary>
		/// Collects this element and the siblings that follow it through NextInOwner, stopping at
		/// the first sibling with a different name. Calling it on x[0] of a three-entry array gives
		/// all three entries, while calling it on x[1] gives only x[1] and x[2]. It returns null
		/// when this element is not an array entry.
		/// </summary>
		public List<TraceRecordElementBaseType> GetMyArray()
		{
			List<TraceRecordElementBaseType> Result=null;
			if (ArrayIndex == -1)
				return null;

			TraceRecordElementBaseType Current = this;
			Result = new List<TraceRecordElementBaseType>(16);
			while(Current!=null)
			{
				if (Current.Name != this.Name)
					break;
				Result.Add(Current);
				Current = Current.NextInOwner as TraceRecordElementBaseType;
			}
			return Result;
		}
		public int[] GetMyArrayInt()
		{

			return ArrayToInt(GetMyArray());
		}
	}
	/// <summary>
	/// Holds raw bytes. Len defaults to -1 and is handed to ReadByteArray unchanged.
	/// </summary>
	class TraceRecordElementBinary : TraceRecordElementBase
	{
		public byte[] Data;
		int Len;
		public TraceRecordElementBinary(ITraceRecordElementOwner Owner)
			: this(Owner, -1)
		{
		}
		public TraceRecordElementBinary(ITraceRecordElementOwner Owner, int Len)
			: base(Owner)
		{
			this.Len = Len;
		}
		protected override void ParseContents()
		{
			Data = Parser.ReadByteArray(Len);
		}
	}
	/// <summary>
	/// Forwards every IConvertible call to ConvertibleValue. Subclasses set ConvertibleValue while
	/// parsing, so these calls depend on Parse having run first.
	/// </summary>
	public class TraceRecordElementConvertible : TraceRecordElementBaseType, IConvertible
	{
		public IConvertible ConvertibleValue;
		public TraceRecordElementConvertible(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
		}
		public override string ToString()
		{
			return ConvertibleValue.ToString();
		}
		public TypeCode GetTypeCode()
		{
			return ConvertibleValue.GetTypeCode();
		}
		public bool ToBoolean(IFormatProvider provider)
		{
			return ConvertibleValue.ToBoolean(provider);
		}
		public byte ToByte(IFormatProvider provider)
		{
			return ConvertibleValue.ToByte(provider);
		}
		public char ToChar(IFormatProvider provider)
		{
			return ConvertibleValue.ToChar(provider);
		}
		public DateTime ToDateTime(IFormatProvider provider)
		{
			return ConvertibleValue.ToDateTime(provider);
		}
		public decimal ToDecimal(IFormatProvider provider)
		{
			return ConvertibleValue.ToDecimal(provider);
		}
		public double ToDouble(IFormatProvider provider)
		{
			return ConvertibleValue.ToDouble(provider);
		}
		public short ToInt16(IFormatProvider provider)
		{
			return ConvertibleValue.ToInt16(provider);
		}
		public int ToInt32(IFormatProvider provider)
		{
			return ConvertibleValue.ToInt32(provider);
		}
		public long ToInt64(IFormatProvider provider)
		{
			return ConvertibleValue.ToInt64(provider);
		}
		public sbyte ToSByte(IFormatProvider provider)
		{
			return ConvertibleValue.ToSByte(provider);
		}
		public float ToSingle(IFormatProvider provider)
		{
			return ConvertibleValue.ToSingle(provider);
		}
		public virtual string ToString(IFormatProvider provider)
		{
			return ConvertibleValue.ToString(provider);
		}
		public Object ToType(Type conversionType, IFormatProvider provider)
		{
			return ConvertibleValue.ToType(conversionType, provider);
		}
		public ushort ToUInt16(IFormatProvider provider)
		{
			return ConvertibleValue.ToUInt16(provider);
		}
		public uint ToUInt32(IFormatProvider provider)
		{
			return ConvertibleValue.ToUInt32(provider);
		}
		public ulong ToUInt64(IFormatProvider provider)
		{
			return ConvertibleValue.ToUInt64(provider);
		}

	}

	/// <summary>
	/// Setting FormattableValue also sets ConvertibleValue by an "as" cast. A formattable object
	/// that is not IConvertible therefore sets ConvertibleValue to null.
	/// </summary>
	public class TraceRecordElementFormattableConvertible : TraceRecordElementConvertible, IFormattable
	{
		IFormattable m_FormattableValue;
		public IFormattable FormattableValue
		{
			get
			{
				return m_FormattableValue;
			}
			set
			{
				m_FormattableValue = value;
				ConvertibleValue = value as IConvertible;
			}
		}
		public TraceRecordElementFormattableConvertible(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
		}
		public virtual String ToString(String format, IFormatProvider formatProvider)
		{
			return m_FormattableValue.ToString(format, formatProvider);
		}
	}

	/// <summary>
	/// An integer of Width bytes, widened into an Int64 and formatted through FormattableValue.
	/// </summary>
	public class TraceRecordElementOrdinal : TraceRecordElementFormattableConvertible
	{
		public int Width;
		Int64 m_Value;
		public Int64 ValueLong
		{
			get
			{
				return m_Value;
			}
			// SetFormatableValue lets enum and bitfield subclasses supply a named object. When
			// FormattableValue is still null afterwards, the boxed Int64 becomes the formattable
			// value.
			set
			{
				m_Value = value;
				SetFormatableValue();
				if (FormattableValue == null)
					FormattableValue = m_Value;
			}
		}
		/// <summary>
		/// Truncates to the low 32 bits, so 0x100000005 reads as 5.
		/// </summary>
		public int ValueInt
		{
			get
			{
				return (int)m_Value;
			}
		}

		public TraceRecordElementOrdinal(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, int a_Width)
			: base(Owner, D, Name)
		{

			Width = a_Width;
		}
		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			TraceRecordElementOrdinal Other = obj as TraceRecordElementOrdinal;
			if (Other == null)
				return false;
			return (this.m_Value == Other.m_Value);
		}
		protected virtual void SetFormatableValue()
		{
		}
		/// <summary>
		/// Signed reads sign-extend and unsigned reads zero-extend: byte 0xFF gives -1 when signed
		/// and 255 when unsigned. A width other than 1, 2, 4 or 8 reads nothing and stores 0. A
		/// UInt64 value above Int64.MaxValue becomes negative through the cast.
		/// </summary>
		protected override void ParseTypeContents()
		{
			Int64 Val = 0;
			if (Desc.Signed)
			{
				switch (Width)
				{
					case 1:
						Val = (SByte)Parser.ReadSByte();
						break;
					case 2:
						Val = (Int16)Parser.ReadInt16();
						break;
					case 4:
						Val = (Int32)Parser.ReadInt32();
						break;
					case 8:
						Val = (Int64)Parser.ReadInt64();
						break;
				}
			}
			else
			{
				switch (Width)
				{
					case 1:
						Val = Parser.ReadByte();
						break;
					case 2:
						Val = Parser.ReadUInt16();
						break;
					case 4:
						Val = Parser.ReadUInt32();
						break;
					case 8:
						Val = (Int64)Parser.ReadUInt64();
						break;
				}
			}


			ValueLong = Val;
		}
	}
	/// <summary>
	/// A bitfield is read as a plain ordinal, and BitfieldDesc.GetObject supplies the object used
	/// for formatting.
	/// </summary>
	class TraceRecordElementBitfield : TraceRecordElementOrdinal
	{
		BitfieldDescriptor BitfieldDesc;
		public TraceRecordElementBitfield(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, int Width)
			: base(Owner, D, Name, Width)
		{
			BitfieldDesc = Owner.Parser.Descs.GetBitfieldDesc(D.Id);
		}
		protected override void SetFormatableValue()
		{
			FormattableValue = BitfieldDesc.GetObject(ValueLong) as IFormattable;
		}

		public override TraceRecordElementBaseType GetMember(string MemberName, bool caseSensitive = true)
		{
			return base.GetMember(MemberName, caseSensitive);
		}
	}
	/// <summary>
	/// Reads one byte and maps the byte value directly to a char code in the range 0–255.
	/// </summary>
	class TraceRecordElementChar : TraceRecordElementConvertible
	{
		public char Value;
		public TraceRecordElementChar(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
		}
		public override int GetHashCode()
		{
			return Value;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			TraceRecordElementChar Other = obj as TraceRecordElementChar;
			if (Other == null)
				return false;
			return this.Value == Other.Value;
		}
		protected override void ParseTypeContents()
		{
			byte Val = Parser.ReadByte();
			Value = (char)Val;
			ConvertibleValue = Value;
		}
	}
	/// <summary>
	/// Classe de base des Structures et Union
	/// </summary>
	public class TraceRecordElementConstructedTypeBase : TraceRecordElementBaseType, IFormattable
	{
		public TraceRecordElementConstructedTypeBase(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
		}

		/// <summary>
		/// XORs the children's hashes and gives 0 for an element with no children. Two children
		/// with equal hashes cancel each other out.
		/// </summary>
		public override int GetHashCode()
		{
			int Result = 0;
			if (Elements.Count > 0)
			{
				Result = Elements[0].GetHashCode();
				for (int i = 1; i < Elements.Count; i++)
				{
					Result ^= Elements[i].GetHashCode();
				}
			}
			return Result;
		}
		/// <summary>
		/// The runtime type names must match, then the children must be pairwise equal in order.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (GetType().FullName != obj.GetType().FullName) return false;
			TraceRecordElementConstructedTypeBase Other = obj as TraceRecordElementConstructedTypeBase;
			if (Elements.Count != Other.Elements.Count)
				return false;

			for (int i = 0; i < Elements.Count; i++)
			{
				if (!Elements[i].Equals(Other.Elements[i]))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Creates the member with this element as its owner but does not parse it. When the
		/// member's TraceAddress differs from the MAX value, the member is registered with the
		/// parser before any of its data is read.
		/// </summary>
		TraceRecordElementBaseType GetElement(ConstructedTypeMemberDescriptor MD)
		{
			TraceRecordElementBaseType Member;
			if (MD.IsPointer)
				Member = GetNewExplicitPointerElement(this, MD.Desc, MD.Name, MD.PointerDepth);
			else
				Member = GetNewTypeElement(this, MD.Desc.Id, MD.Name);
			if (MD.TraceAddress != TracePrintGenerated.KerDefinesTraceAddresses.MAX)
				Parser.AddAddress(MD.TraceAddress, Member);
			if (MD.OffsetPointer)
				Member.IsOffsetPointer = true;
			return Member;
		}
		void ParseSingleElement(ConstructedTypeMemberDescriptor MD)
		{
			TraceRecordElementBaseType Member = GetElement(MD);
			Member.Parse();
		}
		/// <summary>
		/// Creates ArraySize separate elements with the same name. Each element gets its index
		/// before parsing, so its AccessName and array searches see that index.
		/// </summary>
		void ParseElementFiniteArray(ConstructedTypeMemberDescriptor MD)
		{
			for (int i = 0; i < MD.ArraySize; i++)
			{
				TraceRecordElementBaseType Member = GetElement(MD);
				Member.ArrayIndex = i;
				Member.Parse();
			}
		}
		/// <summary>
		/// Keeps creating entries until the stream ends. An array member with size 0 therefore
		/// consumes the rest of the current stream or sub-stream.
		/// </summary>
		void ParseElementInfiniteArray(ConstructedTypeMemberDescriptor MD)
		{
			int Index = 0;
			while (!Parser.EndOfStream)
			{
				TraceRecordElementBaseType Member = GetElement(MD);
				Member.ArrayIndex = Index++;
				Member.Parse();
			}
		}
		void ParseString(ConstructedTypeMemberDescriptor MD)
		{
			// Unlike GetElement, the string element is registered with the parser only after it
			// has been parsed.
			TraceRecordElementString Member = new TraceRecordElementString(this, MD.Desc, MD.Name, MD.ArraySize);
			Member.Parse();
			if (MD.TraceAddress != TracePrintGenerated.KerDefinesTraceAddresses.MAX)
				Parser.AddAddress(MD.TraceAddress, Member);
		}
		void ParseBinary(ConstructedTypeMemberDescriptor MD)
		{
			TraceRecordElementDump Member = new TraceRecordElementDump(this, MD.Desc, MD.Name, MD.ArraySize);
			Member.Parse();
			if (MD.TraceAddress != TracePrintGenerated.KerDefinesTraceAddresses.MAX)
				Parser.AddAddress(MD.TraceAddress, Member);
		}
		/// <summary>
		/// Non-pointer char arrays become one string element and non-pointer u8 arrays become one
		/// dump element. Every other array is parsed entry by entry, with a fixed count when
		/// ArraySize is nonzero and until the stream ends when it is 0.
		/// </summary>
		protected void ParseMember(ConstructedTypeMemberDescriptor MD)
		{
			if (MD.IsArray)
			{
				if (MD.Desc.Id == TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_CHAR && !MD.IsPointer)
					ParseString(MD);
				else
					if (MD.Desc.Id == TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_U8 && !MD.IsPointer)
						ParseBinary(MD);
					else
						if (MD.ArraySize != 0)
							ParseElementFiniteArray(MD);
						else
							ParseElementInfiniteArray(MD);
			}
			else
			{
				ParseSingleElement(MD);
			}
		}

		/// <summary>
		/// Finds a child named Name, compared case-insensitively when caseSensitive is false.
		/// FirstIndex -1 means no index was requested, so a non-array match (index -1) or the entry
		/// at index 0 is returned. Matches must sit next to each other: the first non-matching
		/// child after a match ends the search with null. A typedef match with the requested index
		/// takes the next index from NextIndexes and continues inside the typedef under its
		/// TypedefName. For example, with FirstIndex 1 and NextIndexes [2], typedef entry 1 is
		/// searched with FirstIndex 2.
		/// </summary>
		protected TraceRecordElementBaseType SearchElement(string Name, int FirstIndex, List<int> NextIndexes, bool caseSensitive = true)
		{
			bool Found = false;
			foreach (TraceRecordElementBase b in Elements)
			{
				TraceRecordElementBaseType Element = b as TraceRecordElementBaseType;
				if (Element != null)

					if (Element.Name != Name && (caseSensitive || Element.Name.ToLower() != Name.ToLower()))
					{
						// Once the run of same-named elements has ended, the element can no longer
						// be found.
						if (Found)
							return null;
						continue;
					}
					else
					{
						Found = true;
						TraceRecordElementTypedef Typedef = Element as TraceRecordElementTypedef;
						if (Typedef != null)
						{
							if (FirstIndex == -1)
							{
								if (Typedef.ArrayIndex == -1)
									return Typedef.SearchElement(Typedef.TypedefName, FirstIndex, NextIndexes);
								else
									return Element;
							}
							else
							{
								if (Typedef.ArrayIndex != FirstIndex)
									continue;
								else
								{
									// Takes the next index, and sets NextIndexes to null once the
									// list is empty so that deeper levels see no further indexes.
									FirstIndex = -1;
									if (NextIndexes != null)
									{
										FirstIndex = NextIndexes[0];
										NextIndexes.RemoveAt(0);
										if (NextIndexes.Count == 0)
											NextIndexes = null;
									}
									else
										FirstIndex = -1;
									return Typedef.SearchElement(Typedef.TypedefName, FirstIndex, NextIndexes);
								}
							}
						}
						if (Element.ArrayIndex == FirstIndex)
						{
							return Element;
						}
						else
						{
							// When no index was requested, an array resolves to its first entry.
							if (FirstIndex == -1 && Element.ArrayIndex == 0)
								return Element;
							else
								continue;
						}
					}
			}
			return null;
		}

		/// <summary>
		/// A TraceRecordPrinter provider formats the first line. Any other provider gives
		/// "Structure " followed by the name.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			TraceRecordPrinter printer = formatProvider as TraceRecordPrinter;
			if (printer == null)
				return string.Format("Structure {0}", Name);
			return printer.FormatConstructedTypeFirstLine(this);
		}

		/// <summary>
		/// Registers the addresses declared on the constructed type's descriptor by resolving each
		/// Field path from this element. Paths that do not resolve are skipped.
		/// </summary>
		protected override void ParseTraceAddresses()
		{
			ConstructedTypeDescriptor ConstructedTypeDesc = Parser.Descs.GetConstructedTypeDesc(Desc.Id);
			if (ConstructedTypeDesc.TraceAddresses != null)
				foreach (ConstructedTypeTraceAddressDescriptor TraceAddress in ConstructedTypeDesc.TraceAddresses)
				{
					TraceRecordElementBaseType Member = SearchMemberPath(TraceAddress.Field);
					if (Member != null)
						Parser.AddAddress(TraceAddress.Addr, Member);
				}
		}
		public override bool IsConstructed
		{
			get { return true; }
		}
	}
	/// <summary>
	/// Keeps a byte block together with a Length ordinal that reports its size.
	/// </summary>
	class TraceRecordElementDump : TraceRecordElementBaseType, IFormattable
	{
		byte[] Data;
		int Width;
		TraceRecordElementOrdinal Length;
		public TraceRecordElementDump(ITraceRecordElementOwner Owner,
								BaseTypeDescriptor D,
								string Name,
								int a_Width)
			: base(Owner, D, Name)
		{
			Width = a_Width;
			// A width of 0 is passed on as -1, the same value used for unsized blocks.
			if (Width == 0)
				Width = -1;
		}
		public override byte[] DumpData
		{
			get
			{
				return Data;
			}
		}
		protected override void ParseTypeContents()
		{
			Data = Parser.ReadByteArray(Width);
			// The Length element is created with this element as its owner, but it is not parsed.
			// Its value is assigned directly from the number of bytes read.
			Length = GetNewTypeElement(this, TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_U32, String.Empty) as TraceRecordElementOrdinal;
			Length.ValueLong = Data.Length;
		}
		/// <summary>
		/// Prints only the byte count. The provider's ICustomFormatter, when it has one, formats
		/// that number.
		/// </summary>
		public string ToString(String format, IFormatProvider formatProvider)
		{
			ICustomFormatter formatter = formatProvider.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
			String LengthString = Data.Length.ToString();
			if (formatter != null)
			{
				LengthString = formatter.Format(null, Data.Length, formatProvider);
			}
			return " Length : " + LengthString;
		}

	}
	class TraceRecordElementEnum : TraceRecordElementOrdinal
	{
		EnumDescriptor EnumDesc;
		public TraceRecordElementEnum(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, int Width)
			: base(Owner, D, Name, Width)
		{
			EnumDesc = Owner.Parser.Descs.GetEnumDesc(D.Id);
		}

		protected override void SetFormatableValue()
		{
			FormattableValue = EnumDesc.GetObject(ValueLong) as IFormattable;
		}
	}

	public class TraceRecordElementStruct : TraceRecordElementConstructedTypeBase
	{
		StructureDescriptor StructDesc;
		public TraceRecordElementStruct(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name)
			: base(Owner, D, Name)
		{
			StructDesc = Owner.Parser.Descs.GetStructureDesc(D.Id);
		}
		/// <summary>
		/// Members are read in descriptor order. The stream is aligned again after the last member
		/// so that the struct ends on its alignment boundary.
		/// </summary>
		protected override void ParseTypeContents()
		{
			foreach (StructureMemberDescriptor MD in StructDesc.Members)
				ParseMember(MD);
			Parser.AlignStream(this);
		}
		public override TraceRecordElementBaseType GetMember(string MemberName, bool caseSensitive = true)
		{
			string FieldName;
			int MemberIndex;
			List<int> NextIndexes;
			// Splits an access name into a field name, a first index and any further indexes. A
			// name that cannot be split resolves to nothing.
			if (!DefsGenCommonUtils.AccessNameToFieldName(MemberName, out FieldName, out MemberIndex, out NextIndexes))
				return null;
			return SearchElement(FieldName, MemberIndex, NextIndexes,caseSensitive);
		}
		/// <summary>
		/// Tries each selector path registered for the field and returns the first one that
		/// resolves to an ordinal.
		/// </summary>
		public TraceRecordElementOrdinal GetSelector(StringBuilder FieldName)
		{
			List<StructureUnionSelectorDescriptor> SelectorList = StructDesc.GetUnionSelectorList(FieldName);
			if (SelectorList == null)
				return null;
			foreach (StructureUnionSelectorDescriptor UnionSelector in SelectorList)
			{
				TraceRecordElementOrdinal Selector = SearchMemberPath(UnionSelector.Field) as TraceRecordElementOrdinal;
				if (Selector != null)
				{
					return Selector;
				}
			}
			return null;
		}
	}
	/// <summary>
	/// An information element: a TIEHeader struct followed by a body of IELen bytes whose shape
	/// depends on the IE descriptor.
	/// </summary>
	public class TraceRecordElementIE : TraceRecordElementStruct
	{
		public TracePrintGenerated.KerDefinesIEs IEId;
		public int IELen;
		public TraceRecordElementIE(ITraceRecordElementOwner Owner)
			: base(Owner, Owner.Parser.Descs[TracePrintGenerated.KerDefinesGeneratedTypes.TIEHeader], String.Empty)
		{
		}
		public override int GetTypeAlignment()
		{
			return Parser.Record.Core.Alignment;
		}
		/// <summary>
		/// Assignments to this property are ignored for IE elements.
		/// </summary>
		override public bool ContainsOffsetPointer
		{
			set { }
		}

		protected override void ParseTypeContents()
		{
			base.ParseTypeContents();
			// The first two header fields must be ordinals holding the IE id and the body length.
			IEId = (TracePrintGenerated.KerDefinesIEs)(Elements[0] as TraceRecordElementOrdinal).ValueInt;
			IELen = (Elements[1] as TraceRecordElementOrdinal).ValueInt;
			Parser.AlignStream(this);
			IEDescriptor IE = Parser.Descs[IEId];
			// Limits reading to the body. Parser.Position is compared with IELen below to detect
			// the end of the body.
			Parser.SetSubStream(IELen);
			TraceRecordElementBase Element;
			long SavePos;
			// Each pass creates one element for the content type, parses it, then resolves its
			// unions and offset pointers. The loop ends at the body end, on Void content, or after
			// a pass that reads no bytes, so an element that consumes nothing cannot cause an
			// endless loop. With Ies content, each pass reads one nested IE.
			do
			{
				Element = null;

				if (Parser.Position >= IELen)
					break;

				switch (IE.ContentsType)
				{
					case IEContentsType.Raw:
						Element = new TraceRecordElementBinary(this, IELen);
						break;
					case IEContentsType.Ies:
						Element = new TraceRecordElementIE(this);
						break;
					case IEContentsType.Type:
						Element = GetNewTypeElement(this, IE.GenTypeId, String.Empty);
						break;
					case IEContentsType.String:
						Element = new TraceRecordElementMultiLineString(this);
						break;
					case IEContentsType.Void:
						break;
				}

				if (Element == null)
					break;

				SavePos = Parser.Position;
				Element.Parse();
				if (Element.ContainsUnion)
					Element.ParseUnions();
				if (Element.ContainsOffsetPointer)
					Element.ParseOffsetPointers();
			} while (SavePos != Parser.Position);
			// The sub-stream must be reset before the final alignment so that the alignment
			// applies to the enclosing stream.
			Parser.ResetSubStream();
			Parser.AlignStream(this);
		}
	}
	class TraceRecordElementMessageHead : TraceRecordElementStruct
	{
		public TracePrintGenerated.KerDefinesMessGroups Group;
		public int MessId;
		public int Len;
		public int Source;
		public int Dest;
		public TraceRecordElementMessageHead(ITraceRecordElementOwner Owner)
			: base(Owner, Owner.Parser.Descs[TracePrintGenerated.KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD], String.Empty)
		{
		}
		protected override void ParseTypeContents()
		{
			int i = 0;
			base.ParseTypeContents();
			// Sets the parser's alignment base only after the whole header has been read.
			Parser.SetAlignmentBase();
			// The first five header members are read in a fixed order as ordinals: group, id,
			// length, source and destination.
			Group = (TracePrintGenerated.KerDefinesMessGroups)(Elements[i++] as TraceRecordElementOrdinal).ValueInt;
			MessId = (Elements[i++] as TraceRecordElementOrdinal).ValueInt;
			Len = (Elements[i++] as TraceRecordElementOrdinal).ValueInt;
			Source = (Elements[i++] as TraceRecordElementOrdinal).ValueInt;
			Dest = (Elements[i++] as TraceRecordElementOrdinal).ValueInt;
		}
	}

	/// <summary>
	/// A text block split into lines.
	/// </summary>
	class TraceRecordElementMultiLineString : TraceRecordElementBase
	{
		public string[] Lines;
		public TraceRecordElementMultiLineString(ITraceRecordElementOwner Owner)
			: base(Owner)
		{
		}
		protected override void ParseContents()
		{
			// Reads the remaining bytes, cuts them at the first zero byte, decodes them as UTF-8
			// and splits on CR, LF and NUL, dropping empty pieces. For example, the bytes
			// "a\r\nb\0xyz" give the lines "a" and "b".
			byte[] StringBytes = Parser.ReadByteArray(-1);
			int End = Array.IndexOf(StringBytes, (byte)0);
			if(End!=-1)
				Array.Resize(ref StringBytes, End);
			string Str = Encoding.UTF8.GetString(StringBytes);
			Lines = Str.Split(new char[] { '\r', '\n', '\0' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}

	/// <summary>
	/// A pointer value read at the core's pointer width. When it is used as an offset pointer, it
	/// builds and parses the element it points to.
	/// </summary>
	class TraceRecordElementPointer : TraceRecordElementOrdinal
	{
		int Depth;
		TraceRecordElementBaseType OffsetPointerElement;

		public TraceRecordElementPointer(ITraceRecordElementOwner Owner, BaseTypeDescriptor D, string Name, bool Explicit, int Depth)
			: base(Owner, D, Name, Owner.Parser.Record.Core.PointerWidth)
		{
			IsExplicitPointer = Explicit;
			this.Depth = Depth;
		}
		public override int GetTypeAlignment()
		{
			return Parser.Record.Core.PointerAlignment;
		}
		/// <summary>
		/// C pointers dereference their descriptor's PointerBaseId, while explicit pointers already
		/// hold the target type. At depth 1 the target becomes a dump for u8, a string for char,
		/// and a typed element otherwise. A deeper pointer becomes an explicit pointer one level
		/// shallower; for example, a depth-2 pointer creates a depth-1 pointer with the same base.
		/// </summary>
		public override void ParseOffsetPointerContent()
		{
			BaseTypeDescriptor Base = Desc;
			string BaseName = Name;
			if (!IsExplicitPointer)
			{	//C Pointer
				Base = Parser.Descs[Base.PointerBaseId];
			}
			if (Depth == 1)
			{
				switch (Base.Id)
				{
					case TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_U8:
						OffsetPointerElement = new TraceRecordElementDump(this, Base, BaseName, -1);
						break;
					case TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_CHAR:
						OffsetPointerElement = new TraceRecordElementString(this, Base, BaseName, -1);
						break;
					default:
						OffsetPointerElement = GetNewTypeElement(this, Base.Id, BaseName);
						break;
				}
			}
			else
				OffsetPointerElement = GetNewExplicitPointerElement(this, Base, BaseName, Depth - 1);

			// Moves the parser to the offset held in the pointer's value, parses the target there,
			// and then calls StoreBoundary.
			Parser.SetOffsetPointerPosition(ValueInt);
			OffsetPointerElement.Parse();
			Parser.StoreBoundary();
		}

		/// <summary>
		/// Prints the resolved target when there is one, trying IFormattable first and IConvertible
		/// second. Otherwise it falls back to the pointer's own numeric formatting.
		/// </summary>
		public override string ToString(String format, IFormatProvider formatProvider)
		{
			if (OffsetPointerElement != null)
			{
				IFormattable Formattable = OffsetPointerElement as IFormattable;
				if (Formattable != null)
				{
					return Formattable.ToString(format, formatProvider);
				}
				IConvertible Convertible = OffsetPointerElement as IConvertible;
				if (Convertible != null)
					return Convertible.ToString(formatProvider);
			}
			return base.ToString(format, formatProvider);
		}
	}
}
