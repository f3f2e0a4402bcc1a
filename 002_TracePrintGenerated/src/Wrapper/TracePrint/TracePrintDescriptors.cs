/*
 * Builds the in-memory tables that describe trace records, information elements, message groups
 * and generated types, all filled from static generated descriptor tables when a TraceDescriptors
 * is constructed. The constructor loads base types first, then creates one structure, union,
 * typedef, enum or bitfield descriptor per base type by its contents kind, and then feeds members,
 * format lines, union selectors, trace addresses and ordinal names into those descriptors. Each
 * constructed type keeps one struct-level format info and, for selector-keyed entries, one format
 * info per selector value, and searches fall back to the struct-level one. Id lookups go through
 * indexers and getters that throw on unknown ids, except the trace-id indexer, which returns a
 * shared unknown descriptor. A module registrar adds a formatter that prefixes the record's top
 * node for one message group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Wrapper;
using Wrapper.TracePrint;
using System.IO;

namespace Wrapper.TracePrint
{
    /// <summary>
    /// One member of a structure, typedef or union, with its resolved type descriptor and its array
    /// and pointer shape.
    /// </summary>
    public class ConstructedTypeMemberDescriptor
    {
		public string Name;
		public BaseTypeDescriptor Desc;
		public bool IsArray;
	    public int  ArraySize;
	    public bool IsPointer;
	    public int  PointerDepth;
		public bool OffsetPointer;
		public TracePrintGenerated.KerDefinesTraceAddresses TraceAddress;
		public ConstructedTypeMemberDescriptor(TraceDescriptors TD, string a_Name, TracePrintGenerated.KerDefinesGeneratedTypes a_Id, int a_ArraySize, int a_PointerDepth, bool a_OffsetPointer, TracePrintGenerated.KerDefinesTraceAddresses a_TraceAddress)
		{
			Name = a_Name;
			// The type indexer throws for an id outside the table or with no base type, so a
			// member naming an unknown type aborts construction.
			Desc = TD[a_Id];
			ArraySize = a_ArraySize;
			// Only -1 means "not an array"; any other value, including 0, sets IsArray.
			if (ArraySize != -1)
			{
				IsArray = true;
			}
			PointerDepth    = a_PointerDepth;
			OffsetPointer   = a_OffsetPointer;
			// Any nonzero depth, including a negative one, marks the member as a pointer.
			if (PointerDepth != 0)
			{
				IsPointer = true;
			}
			TraceAddress = a_TraceAddress;
		}
    }


    /// <summary>
    /// Holds format info for a constructed type in two forms: a single struct-level
    /// StructFormatInfo and an optional SortedList keyed by selector value. Both are created
    /// lazily. The protected GetFormatInfo overloads create entries on demand for the builders. The
    /// public SearchFormatInfo overloads never add keyed entries.
    /// </summary>
    public class ConstructedTypeDescriptor
    {
		public BaseTypeDescriptor BaseTypeDesc;
		private ConstructedTypeTraceFormatInfo StructFormatInfo;
		private SortedList<long, ConstructedTypeTraceFormatInfo> UnionFormatInfo;
		public List<ConstructedTypeTraceAddressDescriptor> TraceAddresses;

		public ConstructedTypeDescriptor(BaseTypeDescriptor BT)
		{
			BaseTypeDesc = BT;
		}

		/// <summary>
		/// Falls back to the struct-level info when no keyed table exists or the selector has no
		/// entry. For example, selector 7 with entries only for 1 and 2 returns the struct-level
		/// info. Because that fallback is created if missing, this search does not return null.
		/// </summary>
		public ConstructedTypeTraceFormatInfo SearchFormatInfo(long Selector)
		{
			if (UnionFormatInfo == null)
			{
				return SearchFormatInfo();
			}
			ConstructedTypeTraceFormatInfo FI;

			if (!UnionFormatInfo.TryGetValue(Selector, out FI))
			{
				return SearchFormatInfo();
			}
			return FI;
		}

		public ConstructedTypeTraceFormatInfo SearchFormatInfo()
		{
			// Goes through GetFormatInfo, so the first search on a type creates an empty
			// struct-level info instead of returning null.
			return GetFormatInfo();
		}

		/// <summary>
		/// Get-or-create: repeated calls with the same selector return the same object, so
		/// successive member and line entries for one selector accumulate in order.
		/// </summary>
		protected ConstructedTypeTraceFormatInfo GetFormatInfo(long Selector)
		{
			if (UnionFormatInfo == null)
			{
				UnionFormatInfo = new SortedList<long, ConstructedTypeTraceFormatInfo>();
			}
			ConstructedTypeTraceFormatInfo FI;

			if (!UnionFormatInfo.TryGetValue( Selector, out FI))
			{
				FI = new ConstructedTypeTraceFormatInfo();
				UnionFormatInfo.Add(Selector, FI );
			}
			return FI;
		}

		protected ConstructedTypeTraceFormatInfo GetFormatInfo()
		{
			if (StructFormatInfo == null)
			{
				StructFormatInfo = new ConstructedTypeTraceFormatInfo();
			}
			return StructFormatInfo;
		}
		internal void AddTraceLine(TracePrintGenerated.StructureTraceFormatingLineDescriptor GD)
		{
			// Create can yield null, and in that case the line is skipped. Otherwise it is
			// appended to the struct-level info.
			TracePrintFormatInfo FI = TracePrintFormatInfo.Create( GD.TraceFormat,GD.TraceArgs, GD.TraceLine);
			if (FI != null)
			{
				ConstructedTypeTraceFormatInfo StructFormatInfo = GetFormatInfo();
				StructFormatInfo.AddLineFormatInfo(FI);
			}
		}
		public void AddTraceLine(long Selector,TracePrintGenerated.UnionTraceFormatingLineDescriptor GD)
		{
			// Same as the struct overload, but the line goes into the info keyed by Selector,
			// which the caller has already parsed from the generated selector string.
			TracePrintFormatInfo FI = TracePrintFormatInfo.Create(GD.TraceFormat,GD.TraceArgs, GD.TraceLine);
			if (FI != null)
			{
				ConstructedTypeTraceFormatInfo UnionFormatInfo = GetFormatInfo( Selector);
				UnionFormatInfo.AddLineFormatInfo(FI);
			}
		}
		public void AddTraceAddress(TracePrintGenerated.TraceAddressGeneratedDescriptor GD)
		{
			// The list stays null for types that never receive a trace address, so readers must
			// handle null.
			if (TraceAddresses == null)
			{
				TraceAddresses = new List<ConstructedTypeTraceAddressDescriptor>();
			}
			TraceAddresses.Add(new ConstructedTypeTraceAddressDescriptor(GD.Address,GD.Field));

		}
    }


    /// <summary>
    /// Describes one information element: its id, how its contents are typed, and the delegate used
    /// to format it.
    /// </summary>
    public class IEDescriptor
    {
        private TracePrintGenerated.KerDefinesIEs m_Id;
        public TracePrintGenerated.KerDefinesIEs Id { get { return m_Id; } }                         // id

		public CommonUtils.DefsGen.IEContentsType ContentsType;
		public TracePrintGenerated.KerDefinesGeneratedTypes GenTypeId;
        public FormatIEDelegate Format;
 
		public static IEDescriptor UnknownId { get { return m_UnknownId; } }

		/// <summary>
		/// Shared fallback built with the MAX id and Unknown contents; the constructor is private,
		/// so this is the only instance made that way. The IE indexer throws rather than returning
		/// it.
		/// </summary>
		private static IEDescriptor m_UnknownId = new IEDescriptor(TracePrintGenerated.KerDefinesIEs.MAX);

		private IEDescriptor(TracePrintGenerated.KerDefinesIEs Id)
		{
			m_Id = Id;
			ContentsType = CommonUtils.DefsGen.IEContentsType.Unknown;
			// The format delegate is picked purely from the contents kind; it can be replaced
			// later through the public Format field.
			Format = TraceRecordPrinter.GetDefaultFormatIEDelegate(ContentsType);
		}

		public IEDescriptor(TracePrintGenerated.IEGeneratedDescriptor GD)
        {
            m_Id = GD.Id;
            ContentsType = GD.ContentsType;
            // GenTypeId is set only for Type contents; for other kinds it keeps the enum's default
            // value and should not be used.
            if (ContentsType == CommonUtils.DefsGen.IEContentsType.Type)
            {
                 GenTypeId = (TracePrintGenerated.KerDefinesGeneratedTypes)GD.ContentsTypeId;
            }
            Format = TraceRecordPrinter.GetDefaultFormatIEDelegate(ContentsType);
        }
    }

    /// <summary>
    /// Links a message group id to the generated type of its message id enumeration.
    /// </summary>
    public class MessGroupDescriptor
    {
        private TracePrintGenerated.KerDefinesMessGroups m_Group;
        public  TracePrintGenerated.KerDefinesMessGroups Group { get { return m_Group; } }                         // id
        public TracePrintGenerated.KerDefinesGeneratedTypes IdEnum;
        public MessGroupDescriptor(TracePrintGenerated.MessGroupGeneratedDescriptor GD)
        {
            m_Group      = GD.   Group;
            IdEnum       = GD.   IdEnum;
         }
    }

    /// <summary>
    /// Structure member; all of its data comes from the generated member record through the shared
    /// base constructor.
    /// </summary>
    public class StructureMemberDescriptor : ConstructedTypeMemberDescriptor
    {
        public StructureMemberDescriptor(TraceDescriptors TD, TracePrintGenerated.StructureMemberGeneratedDescriptor GD)
            : base(TD, GD.Name, GD.MemberTypeId, GD.ArraySize, GD.PointerDepth, GD.OffsetPointer, GD.TraceAddress)
        {
        }
    }

    /// <summary>
    /// Records the field name that acts as the selector for one union inside a structure.
    /// </summary>
    public class StructureUnionSelectorDescriptor
    {
         public string Field;
         public StructureUnionSelectorDescriptor( TracePrintGenerated.UnionSelectorGeneratedDescriptor GD )
         {
            Field =  GD.Field;
         }
    }

	/// <summary>
	/// Structure descriptor: an ordered member list plus, per union field name, the list of
	/// selector fields registered for it.
	/// </summary>
	public class StructureDescriptor : ConstructedTypeDescriptor
	{
		public List<StructureMemberDescriptor> Members;
		SortedList<String, List<StructureUnionSelectorDescriptor>> SelectorsLists;

		public StructureDescriptor( BaseTypeDescriptor BT)
			: base(BT)
		{
			Members = new List<StructureMemberDescriptor>();
			SelectorsLists = new SortedList<String, List<StructureUnionSelectorDescriptor>>();
		}

        public void AddMember(TraceDescriptors TD,TracePrintGenerated.StructureMemberGeneratedDescriptor GD )
        {
           Members.Add(new StructureMemberDescriptor( TD,  GD));

		   // Each array element gets its own format entry, and a non-array counts as one. For
		   // example, ArraySize -1 or 0 gives one entry, and ArraySize 4 gives four identical
		   // entries in sequence, so format entries stay aligned with the flattened element order.
		   int Art = GD.ArraySize;
		   if (Art < 1)
		   {
			   Art = 1;
		   }
		   while (Art-- != 0)
		   {
			   ConstructedTypeTraceFormatInfo StructFormatInfo = GetFormatInfo();
				// Each iteration calls Create again, so every element gets separate line and
				// top-attribute format objects.
				StructFormatInfo.AddMemberFormatInfo(TracePrintFormatInfo.Create(GD.TraceFormat, GD.TraceArgs, GD.TraceLine), TracePrintFormatInfo.Create(GD.TraceTopAttrFormat, GD.TraceTopAttrArgs));
		   }
        }

        public void AddUnionSelector( TraceDescriptors TD, TracePrintGenerated.UnionSelectorGeneratedDescriptor GD )
		{
			// Selectors are grouped by union field name. The first selector for a union creates
			// its list and later ones are appended, with duplicates kept.
			List<StructureUnionSelectorDescriptor> List = GetUnionSelectorList(GD.Union);
			if (List == null)
			{
				List = new List<StructureUnionSelectorDescriptor>();
				SelectorsLists.Add(GD.Union, List);
			}
			List.Add(new StructureUnionSelectorDescriptor(GD));
		}

		public List<StructureUnionSelectorDescriptor> GetUnionSelectorList(string FieldName)
		{
			List<StructureUnionSelectorDescriptor> List;
			// Returns null when no selector was registered for that union field name.
			if (!SelectorsLists.TryGetValue(FieldName.ToString(), out List)) { List = null; }
			return List;
		}

		public List<StructureUnionSelectorDescriptor> GetUnionSelectorList(StringBuilder FieldName)
		{
			return GetUnionSelectorList(FieldName.ToString());
		}

		/// <summary>
		/// Only sets the mode on the shared struct-level info, so it works whether members were
		/// added before or after it.
		/// </summary>
		public void AddStructureSpecific(TraceDescriptors TD, TracePrintGenerated.StructureGeneratedDescriptor GD)
		{
			GetFormatInfo().FormatMode = GD.TraceFormatMode;
		}
    }
	/// <summary>
	/// Base for objects that must reach their owning TraceMain; the owner is fixed at construction.
	/// </summary>
	public class TraceMainOwnedObject
	{
		private TraceMain m_TraceMain;

		public TraceMainOwnedObject(TraceMain Owner)
		{
			m_TraceMain = Owner;
        }
		public TraceMain Main
		{
		    get
		    {
 		       return m_TraceMain;
		    }
		}
	}
    /// <summary>
    /// Central registry: fixed-size arrays indexed by generated id for each descriptor kind, all
    /// filled in the constructor.
    /// </summary>
    public class TraceDescriptors : TraceMainOwnedObject 
    {
        private TraceIdDescriptor[]    TraceIds;
        private BaseTypeDescriptor[]       BaseTypes;
        private IEDescriptor[]         IEs;
		private Wrapper.TracePrint.Descriptors.TypedefDescriptor[]       Typedefs;
        private StructureDescriptor[]  Structures;
		private UnionDescriptor[]      Unions;
		private MessGroupDescriptor[] MessGroups;
		private EnumBitFieldBaseDescriptor[] EnumsBitfields;

		public UsedModuleDescriptor[] Modules;

        public TraceDescriptors(TraceMain Owner) : base(Owner)
        {

			// One UsedModuleDescriptor per generated module, in the same order.
			Modules = new UsedModuleDescriptor[TracePrintGenerated.UsedModuleGeneratedDescriptors.Modules.Length];
			int Ix = 0;
            foreach (TracePrintGenerated.UsedModuleGeneratedDescriptor MD in TracePrintGenerated.UsedModuleGeneratedDescriptors.Modules)
            {
                Modules[Ix++] = new UsedModuleDescriptor(MD);
            }
			// The array size bounds the usable ids; records with larger ids are silently skipped.
			// If two records share an id, the later one overwrites the earlier.
			TraceIds = new TraceIdDescriptor[425];
            foreach (TracePrintGenerated.TraceIdGeneratedDescriptor TDi in TracePrintGenerated.TraceIdGeneratedDescriptor.Desc)
            {
				if ((int)TDi.Id < 425)
                {
                    TraceIds[(int)TDi.Id] = new TraceIdDescriptor(TDi);
                }
            }

            // Same loading pattern as trace ids, but the IE indexer throws for missing entries
            // instead of falling back.
            IEs = new IEDescriptor[1189];

			foreach (TracePrintGenerated.IEGeneratedDescriptor IEDi in TracePrintGenerated.IEGeneratedDescriptor.Desc)
            {
                if ((int)IEDi.Id < 1189)
                {
                    IEs[(int)IEDi.Id] = new IEDescriptor(IEDi);
                }
            }

			MessGroups = new MessGroupDescriptor[134];
			foreach (TracePrintGenerated.MessGroupGeneratedDescriptor mg in TracePrintGenerated.MessGroupGeneratedDescriptor.Desc )
			{
				if ((int)mg.Group < 134)
				{
					MessGroups[(int)mg.Group] = new MessGroupDescriptor( mg);
				}
			}



			// Base types must be loaded before anything that builds members, because member
			// constructors resolve their types through the type indexer.
			BaseTypes = new BaseTypeDescriptor[2351];
			foreach (TracePrintGenerated.BaseTypeGeneratedDescriptor Ti in TracePrintGenerated.BaseTypeGeneratedDescriptor.Desc)
			{
				if ((int)Ti.Id < 2351)
				{
					BaseTypes[(int)Ti.Id] = new BaseTypeDescriptor(Ti);
				}
			}
			
			Structures = new StructureDescriptor[2351];
			Unions = new UnionDescriptor[2351];
			Typedefs = new Wrapper.TracePrint.Descriptors.TypedefDescriptor[2351];
			EnumsBitfields = new EnumBitFieldBaseDescriptor[2351];
			// Each base type gets at most one kind-specific descriptor at its own index. Contents
			// not listed here get none, and enums and bitfields share one array.
			foreach (BaseTypeDescriptor BT in BaseTypes)
			{
				if (BT != null)
				{
					switch (BT.Contents)
					{
                        case CommonUtils.DefsGen.TypeContents.Struct:
							Structures[(int)BT.Id] = new StructureDescriptor(BT);
							break;
                        case CommonUtils.DefsGen.TypeContents.Union:
							Unions[(int)BT.Id] = new UnionDescriptor(BT);
							break;
                        case CommonUtils.DefsGen.TypeContents.Typedef:
							Typedefs[(int)BT.Id] = new Wrapper.TracePrint.Descriptors.TypedefDescriptor(BT);
							break;
                        case CommonUtils.DefsGen.TypeContents.Enum:
							EnumsBitfields[(int)BT.Id] = new EnumDescriptor(BT);
							break;
                        case CommonUtils.DefsGen.TypeContents.Bitfield:
							EnumsBitfields[(int)BT.Id] = new BitfieldDescriptor(BT);
							break;
						default:
							break;
					}

				}
			}

			// Getters throw when an id has no descriptor of the expected kind, so a generated
			// record pointing at the wrong kind aborts construction.
			foreach (TracePrintGenerated.TypedefGeneratedDescriptor Gd in TracePrintGenerated.TypedefGeneratedDescriptor.Desc)
			{
				Wrapper.TracePrint.Descriptors.TypedefDescriptor D = GetTypedefDesc(Gd.TypedefTypeId);
				D.AddTypedefSpecific( this,  Gd);
			}

            foreach (TracePrintGenerated.TypedefMemberGeneratedDescriptor Md in TracePrintGenerated.TypedefMemberGeneratedDescriptor.Desc)
			{
				Wrapper.TracePrint.Descriptors.TypedefDescriptor D = GetTypedefDesc(Md.TypedefTypeId);
				D.AddMember(this, Md);
			}
			foreach (TracePrintGenerated.StructureGeneratedDescriptor Gd in TracePrintGenerated.StructureGeneratedDescriptor.Desc)
			{
				StructureDescriptor D = GetStructureDesc(Gd.StructureTypeId);
				D.AddStructureSpecific(this, Gd);
			}

			foreach (TracePrintGenerated.StructureMemberGeneratedDescriptor Md in TracePrintGenerated.StructureMemberGeneratedDescriptor.Desc)
			{
				StructureDescriptor D = GetStructureDesc(Md.StructureTypeId);
				D.AddMember(this, Md);
			}
			foreach (TracePrintGenerated.StructureTraceFormatingLineDescriptor GD in TracePrintGenerated.StructureTraceFormatingLineDescriptor.Desc)
			{
				StructureDescriptor D = GetStructureDesc(GD.StructureTypeId);
				D.AddTraceLine(GD);
			}
			foreach (TracePrintGenerated.UnionSelectorGeneratedDescriptor Md in TracePrintGenerated.UnionSelectorGeneratedDescriptor.Desc)
			{
				StructureDescriptor D = GetStructureDesc(Md.StructureTypeId);
				D.AddUnionSelector(this, Md);
			}
			// Union specifics must be applied before union members, because AddMember compares
			// each member name with the DefaultMemberName stored here.
			foreach (TracePrintGenerated.UnionGeneratedDescriptor Ud in TracePrintGenerated.UnionGeneratedDescriptor.Desc)
			{
				UnionDescriptor D =  GetUnionDesc(Ud.UnionTypeId);
				 D.AddUnionSpecific(this, Ud);
			}
			foreach (TracePrintGenerated.UnionMemberGeneratedDescriptor Md in TracePrintGenerated.UnionMemberGeneratedDescriptor.Desc)
			{
				UnionDescriptor D =  GetUnionDesc(Md.UnionTypeId);
				D.AddMember(this, Md);
			}
			foreach (TracePrintGenerated.UnionTraceFormatingLineDescriptor GD in TracePrintGenerated.UnionTraceFormatingLineDescriptor.Desc)
			{
				UnionDescriptor D = GetUnionDesc(GD.UnionTypeId);
				long Selector;
				// Lines whose selector text cannot be parsed are dropped without error.
				if (UnionMemberDescriptor.ParseSelector(this, GD.SelectorType, GD.SelectorValue, out Selector))
				{
					D.AddTraceLine(Selector, GD);
				}
			}
			foreach (TracePrintGenerated.TraceAddressGeneratedDescriptor GD in TracePrintGenerated.TraceAddressGeneratedDescriptor.Desc)
			{
				// GetConstructedTypeDesc checks structures before unions, so a trace address can
				// target either kind.
				ConstructedTypeDescriptor D = GetConstructedTypeDesc(GD.StructureTypeId);
				D.AddTraceAddress(GD);
			}
			foreach (TracePrintGenerated.OrdinalNamesGeneratedDescriptor GD in TracePrintGenerated.OrdinalNamesGeneratedDescriptor.Desc)
			{
				// Ordinal names go through the shared enum/bitfield base, so one table serves both
				// kinds.
				EnumBitFieldBaseDescriptor D = GetEnumBitfieldBaseDesc(GD.IdEnum);
				D.AddMemberName(GD);
			}

			foreach ( TracePrintGenerated.BitfieldGeneratedDescriptor GD in TracePrintGenerated.BitfieldGeneratedDescriptor.Desc)
			{
				// Bitfield specifics are applied before bitfield members, mirroring the order used
				// for structures and unions.
				BitfieldDescriptor  D = GetBitfieldDesc(GD.IdBitfield);
				D.AddBitFieldSpecific(GD);
			}
			foreach (TracePrintGenerated.BitfieldMembersGeneratedDescriptor GD in TracePrintGenerated.BitfieldMembersGeneratedDescriptor.Desc)
			{
				BitfieldDescriptor D = GetBitfieldDesc(GD.IdBitfield);
				D.AddMember(GD, this);
			}

        }

        public TraceIdDescriptor this[TracePrintGenerated.KerDefinesTraceIds Id]
        {
            get 
            {
				// Unlike the other lookups, this one never throws. For example, id 500 or an id
				// with no generated record returns the shared UnknownId, so unknown trace records
				// can still be printed.
				if ((int)Id >= 425)
                {
                    return TraceIdDescriptor.UnknownId;
                }
                TraceIdDescriptor TD = TraceIds[(int)Id];
                if (TD == null)
                {
                    return TraceIdDescriptor.UnknownId;
                }
                return TD;
            }
        }

		public BaseTypeDescriptor this[TracePrintGenerated.KerDefinesGeneratedTypes  Id]
        {
            get
            {
				if ((int)Id < 2351)
                {
					BaseTypeDescriptor TD = BaseTypes[(int)Id];
                    if (TD != null)
                    {
                        return TD;
                    }
                }
                // Thrown both for ids beyond the table and for gaps inside it.
                throw new Exception(string.Format( "Unknown type {0} " , Id));
            }
        }


        public IEDescriptor this[TracePrintGenerated.KerDefinesIEs Id]
        {
            get 
            {
				if ((int)Id < 1189)
                {
                    IEDescriptor I = IEs[(int)Id];
                    if (I != null)
                    {
                         return I;
                    }
                }
                throw new Exception(string.Format("Unknown IE {0} " , Id));
            }
        }
        public MessGroupDescriptor this[TracePrintGenerated.KerDefinesMessGroups Id]
        {
            get
            {
                if ((int)Id < 134)
                {
                    MessGroupDescriptor I = MessGroups[(int)Id];
                    if (I != null)
                    {
                        return I;
                    }
                }
                throw new Exception(string.Format("Unknown Mess group {0} ", Id));
            }
        }

		/// <summary>
		/// Returns whichever of the structure or union tables holds the id. Each base type lands in
		/// only one of them, so the check order does not pick between two results.
		/// </summary>
		public ConstructedTypeDescriptor GetConstructedTypeDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			if ((int)Id < 2351)
			{
				StructureDescriptor D = Structures[(int)Id];
				if (D != null)
				{
					return D;
				}
				UnionDescriptor U = Unions[(int)Id];
				if (U != null)
				{
					return U;
				}
			}
			throw new Exception(string.Format("Unknown Constructed type {0} ", Id));
		}

		/// <summary>
		/// Routes to the type's selector search, which falls back to struct-level info for
		/// unmatched selectors.
		/// </summary>
		internal ConstructedTypeTraceFormatInfo SearchConstructedTypeFormatInfo(long Selector, TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			return GetConstructedTypeDesc(Id).SearchFormatInfo(Selector);
		}
		internal ConstructedTypeTraceFormatInfo SearchConstructedTypeFormatInfo( TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			return GetConstructedTypeDesc(Id).SearchFormatInfo();
		}

		public Wrapper.TracePrint.Descriptors.TypedefDescriptor GetTypedefDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			if ((int)Id < 2351)
			{
				Wrapper.TracePrint.Descriptors.TypedefDescriptor D = Typedefs[(int)Id];
				if (D != null)
				{
					return D;
				}
			}
			throw new Exception(string.Format("Unknown typedef {0} ", Id));
		}

		public StructureDescriptor GetStructureDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			if ((int)Id < 2351)
			{
				StructureDescriptor D = Structures[(int)Id];
				if (D != null)
				{
					return D;
				}
			}
			throw new Exception(string.Format("Unknown structure {0} ", Id));
		}

		public UnionDescriptor GetUnionDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			if ((int)Id < 2351)
			{
				UnionDescriptor U = Unions[(int)Id];
				if (U != null)
				{
					return U;
				}
			}
			throw new Exception(string.Format("Unknown union {0} ", Id));
		}

		public EnumBitFieldBaseDescriptor GetEnumBitfieldBaseDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			if ((int)Id < 2351)
			{
                EnumBitFieldBaseDescriptor O = EnumsBitfields[(int)Id];
				if (O != null)
				{
					return O;
				}
			}
			throw new Exception(string.Format("Unknown Ordinal  {0} ", Id));
		}

		public EnumDescriptor GetEnumDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			// The as-cast yields null when the slot holds a bitfield, so a bitfield id requested
			// as an enum throws "Unknown enum".
			EnumDescriptor E = GetEnumBitfieldBaseDesc(Id) as EnumDescriptor;
			if (E != null)
			{
				return E;
			}
			throw new Exception(string.Format("Unknown enum {0} ", Id));
		}
		public BitfieldDescriptor GetBitfieldDesc(TracePrintGenerated.KerDefinesGeneratedTypes Id)
		{
			BitfieldDescriptor BF = GetEnumBitfieldBaseDesc(Id) as BitfieldDescriptor;
			if (BF != null)
			{
				return BF;
			}
			throw new Exception(string.Format("Unknown Bitfield {0} ", Id));
		}
    }

// -----------------------------------------------------------    
    public class TraceIdDescriptor
    {
		/// <summary>
		/// Shared fallback returned by the trace-id indexer, with the MAX id and Unknown contents;
		/// it has no FormatInfo.
		/// </summary>
		public static TraceIdDescriptor UnknownId { get { return m_UnknownId; } }

		private static TraceIdDescriptor m_UnknownId = new TraceIdDescriptor(TracePrintGenerated.KerDefinesTraceIds.MAX);

		private TracePrintGenerated.KerDefinesTraceIds m_Id;
		public TracePrintGenerated.KerDefinesTraceIds Id { get { return m_Id; } }                         // id
   
        public CommonUtils.DefsGen.TraceRecordContentsType ContentsType;
		public TracePrintGenerated.KerDefinesGeneratedTypes GenTypeId;
        public FormatRecordDelegate Formater;
		public TracePrintFormatInfo FormatInfo;
		public TracePrintGenerated.KerDefinesTraceAddresses TraceAddress;

		private TraceIdDescriptor(TracePrintGenerated.KerDefinesTraceIds Id)
		{
			m_Id = Id;
			ContentsType = CommonUtils.DefsGen.TraceRecordContentsType.Unknown;
			Formater = TraceRecordPrinter.GetDefaultFormatRecordDelegate(ContentsType);
		}

		public TraceIdDescriptor(TracePrintGenerated.TraceIdGeneratedDescriptor GD)
        {
            m_Id = GD.Id;
            ContentsType = GD.ContentsType;
            // The formatter is chosen from the contents kind before the type id and format info
            // are filled in.
            Formater = TraceRecordPrinter.GetDefaultFormatRecordDelegate(ContentsType);

            if (ContentsType == CommonUtils.DefsGen.TraceRecordContentsType.Type)
            {
                GenTypeId = (TracePrintGenerated.KerDefinesGeneratedTypes)GD.ContentsTypeId;
            }
            // Record-level format info is built from format and arguments only, without a line
            // component.
            FormatInfo = TracePrintFormatInfo.Create ( GD.TraceFormat, GD.TraceArgs);
			TraceAddress = GD.TraceAddress;
        }


	}




	namespace Descriptors
	{
		/// <summary>
		/// Typedef member; all of its data comes from the generated member record through the
		/// shared base constructor.
		/// </summary>
		public class TypedefMemberDescriptor : ConstructedTypeMemberDescriptor
		{
			public TypedefMemberDescriptor(TraceDescriptors TD, TracePrintGenerated.TypedefMemberGeneratedDescriptor GD)
				: base(TD, GD.Name, GD.MemberTypeId, GD.ArraySize, GD.PointerDepth, GD.OffsetPointer, GD.TraceAddress)
			{
			}
		}



		/// <summary>
		/// Typedef descriptor: members and struct-level format info built the same way as
		/// structures, plus whether the typedef wraps a constructed type and its array size.
		/// </summary>
		public class TypedefDescriptor : ConstructedTypeDescriptor
		{
			public List<TypedefMemberDescriptor> Members;

			public bool ContainsConstructedType;
			public int ArraySize;

			public TypedefDescriptor(BaseTypeDescriptor BT)
				: base(BT)
			{
				Members = new List<TypedefMemberDescriptor>();
			}

			public void AddMember(TraceDescriptors TD, TracePrintGenerated.TypedefMemberGeneratedDescriptor GD)
			{
				Members.Add(new TypedefMemberDescriptor(TD, GD));

				// Same per-element expansion as structure members: non-arrays give one format
				// entry, and arrays give ArraySize entries.
				int Art = GD.ArraySize;
				if (Art < 1)
				{
					Art = 1;
				}
				while (Art-- != 0)
				{
					ConstructedTypeTraceFormatInfo StructFormatInfo = GetFormatInfo(  );
						StructFormatInfo.AddMemberFormatInfo(TracePrintFormatInfo.Create(GD.TraceFormat, GD.TraceArgs, GD.TraceLine), TracePrintFormatInfo.Create(GD.TraceTopAttrFormat, GD.TraceTopAttrArgs));
				}
			}


			public void AddTypedefSpecific(TraceDescriptors TD, TracePrintGenerated.TypedefGeneratedDescriptor GD)
			{
				// Sets the struct-level format mode and records the typedef's own array size,
				// which is separate from any member's.
				GetFormatInfo().FormatMode = GD.TraceFormatMode;
				ContainsConstructedType =  GD.ContainsConstructedType;
				ArraySize               =  GD.ArraySize;
			}
		}
	}
	/// <summary>
	/// Union member carrying the selector value that chooses it, whether that value parsed, and its
	/// own format mode.
	/// </summary>
	public class UnionMemberDescriptor : ConstructedTypeMemberDescriptor
    {
        public long SelectorValue;

		public bool ValidSelector;

		public CommonUtils.DefsGen.TracePrintTypeFormatMode FormatMode;

        public  BaseTypeDescriptor SelectorDesc;
		/// <summary>
		/// Turns selector text into a long. For primitive types it uses long.TryParse, so "12"
		/// gives 12. For enums it delegates to the enum descriptor. For any other kind it returns
		/// false with Selector set to 0. The type indexer throws for an unknown selector type.
		/// </summary>
		public static bool ParseSelector(TraceDescriptors TD, TracePrintGenerated.KerDefinesGeneratedTypes Type, string Value, out  long Selector)
		{
			BaseTypeDescriptor BaseType  = TD[Type];

			switch (BaseType.Contents)
			{
				  case CommonUtils.DefsGen.TypeContents.PrimitiveExplicitWidth:
				  case CommonUtils.DefsGen.TypeContents.PrimitiveImplicitWidth:
					return long.TryParse(Value, out Selector);
                    case CommonUtils.DefsGen.TypeContents.Enum:
					return TD.GetEnumDesc(Type).TryParse(Value, out Selector);
			}
			Selector = 0;
			return false;
		}
        public UnionMemberDescriptor(TraceDescriptors TD, TracePrintGenerated.UnionMemberGeneratedDescriptor GD)
            : base(TD, GD.Name, GD.MemberTypeId, GD.ArraySize, GD.PointerDepth, GD.OffsetPointer, GD.TraceAddress)
       {
             // When parsing fails, ValidSelector is false and the member cannot be keyed by
             // selector; UnionDescriptor.AddMember then keeps it only if it is the default member.
             ValidSelector = ParseSelector( TD, GD.SelectorType, GD.SelectorValue, out SelectorValue);

			 FormatMode = GD.TraceFormatMode;
			 SelectorDesc = TD[GD.SelectorType];
       }
    }

    /// <summary>
    /// Union descriptor: members keyed by selector value, an optional default member, and how the
    /// selector itself is printed.
    /// </summary>
    public class UnionDescriptor : ConstructedTypeDescriptor
    {
		public SortedList<long, UnionMemberDescriptor> Members;
		public UnionMemberDescriptor DefaultMember;
        public bool SelectorNoPrint;
		public TracePrintFormatInfo SelectorFormatInfo;
		string DefaultMemberName;

		public UnionDescriptor(BaseTypeDescriptor BT)
			: base(BT)
		{
			Members = new SortedList<long, UnionMemberDescriptor>();
		}
        public void AddMember(TraceDescriptors TD, TracePrintGenerated.UnionMemberGeneratedDescriptor GD)
        {
			UnionMemberDescriptor Md = new UnionMemberDescriptor(TD, GD);
			// The default member is not put in Members. Its format entries go into the
			// struct-level info, which selector searches use as the fallback for unmatched
			// selectors.
			if (Md.Name == DefaultMemberName)
			{
				DefaultMember = Md;

				int Art = GD.ArraySize;
				if (Art < 1)
				{
					Art = 1;
				}
				while (Art-- != 0)
				{
					ConstructedTypeTraceFormatInfo UnionFormatInfo = GetFormatInfo();

					// The format mode is set on every iteration, so it ends as this member's mode.
					UnionFormatInfo.FormatMode = GD.TraceFormatMode;

					UnionFormatInfo.AddMemberFormatInfo(TracePrintFormatInfo.Create(GD.TraceFormat, GD.TraceArgs, GD.TraceLine), TracePrintFormatInfo.Create(GD.TraceTopAttrFormat, GD.TraceTopAttrArgs));

				}
				return;
			}
			
			// A member that is not the default and whose selector did not parse is dropped
			// entirely.
			if (Md.ValidSelector)
			{
				// When selectors repeat, the first member is kept in Members, but the later
				// member's format entries are still appended to that selector's format info.
				if (!Members.ContainsKey(Md.SelectorValue))
				{
					Members.Add(Md.SelectorValue, Md);
				}
				int Art = GD.ArraySize;
				if (Art < 1)
				{
					Art = 1;
				}
				while (Art-- != 0)
				{
					ConstructedTypeTraceFormatInfo UnionFormatInfo = GetFormatInfo(Md.SelectorValue);

					UnionFormatInfo.FormatMode = GD.TraceFormatMode;

					UnionFormatInfo.AddMemberFormatInfo(TracePrintFormatInfo.Create(GD.TraceFormat, GD.TraceArgs, GD.TraceLine), TracePrintFormatInfo.Create(GD.TraceTopAttrFormat, GD.TraceTopAttrArgs));
				}

			}
			return;
        }

        public void AddUnionSpecific(TraceDescriptors TD, TracePrintGenerated.UnionGeneratedDescriptor GD)
        {
			// Must run before AddMember for this union, because DefaultMemberName decides which
			// member becomes the default.
			SelectorNoPrint = GD.TraceSelectorNoPrint;
			SelectorFormatInfo = TracePrintFormatInfo.Create(GD.TraceSelectorFormat ,GD.TraceSelectorArgs);
			DefaultMemberName = GD.DefaultMemberName;
        }



		public bool SearchMemberNoDefaultMember(long Selector, out UnionMemberDescriptor M)
		{
			// Exact selector lookup only; the default member is never returned here.
			return Members.TryGetValue(Selector, out M);
		}

		public UnionMemberDescriptor GetMember(long Selector)
		{
			UnionMemberDescriptor M;
			if (!SearchMemberNoDefaultMember(Selector, out M))
			{
				// Falls back to DefaultMember, which stays null when no member matched the default
				// name, so the result can be null.
				M = DefaultMember;
			}
			return M;
        }

	}


    /// <summary>
    /// Name of one module taken from the generated module table.
    /// </summary>
    public class UsedModuleDescriptor
    {
               public string  Name;
               public UsedModuleDescriptor(TracePrintGenerated.UsedModuleGeneratedDescriptor GD)
               {
                    Name = GD.Name;
               }
    }

    namespace Modules.ApiCc
    {

        /// <summary>
        /// Registers a custom IE formatter that adds a direction prefix for certain messages before
        /// the normal IE formatting.
        /// </summary>
        class TracePrintModuleRegistrar : ITracePrintRegistrar
        {
            public static void FormatMyIE(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
            {
                // The first parsed element is expected to be the message head; the as-cast gives
                // null otherwise and the prefix is skipped.
                TraceRecordElementMessageHead Mh = IE.Parser.Elements[0] as TraceRecordElementMessageHead;

                if ((Mh != null) && (Mh.Group == TracePrintGenerated.KerDefinesMessGroups.CCR))
                {
                    // Mess id 3 appends "to " and 5 appends "from ", followed by the formatted
                    // member value, to the record's top node.
                    if ((Mh.MessId == 3) || (Mh.MessId == 5))
                    {

                        // Element 2 of the IE must be a structure for the member lookup; other
                        // element kinds skip the prefix.
                        TraceRecordElementStruct D = IE.Elements[2] as TraceRecordElementStruct;

                        if (D != null)
                        {
                            TraceRecordElementBaseType BT = D.GetMember("Dest[-1]", true);
                            if (BT != null)
                            {
                                string s = Printer.FormatTypeElement(BT, null);
                                if (Mh.MessId == 3)
                                {
                                    IE.Parser.Record.TopNode.Contents.Append("to " + s);
                                }
                                else
                                {
                                    IE.Parser.Record.TopNode.Contents.Append("from " + s);
                                }
                            }
                        }
                    }
                }
                // Reached whether or not a prefix was added, so the IE's normal output is still
                // produced.
                Printer.InvokeDefaultIEFormater(IE, Node);
            }

            public void Registrar(TracePrintRegistrar R)
            {
                // Binds FormatMyIE to the IE name "CCR_IE_ADR" in the registrar.
                R.RegisterIEFormater("CCR_IE_ADR", FormatMyIE);

            }
        }
    }
    /// <summary>
    /// Enum descriptor that turns raw values into named enum objects when a name exists.
    /// </summary>
    public class EnumDescriptor: EnumBitFieldBaseDescriptor
    {
		public EnumDescriptor(BaseTypeDescriptor BT)
            : base(BT)
        {
	    }


		public object GetObject(long Value)
		{
			// The name index is looked up with the value cast to int. An index of -1 means no
			// name, and the plain base object is returned instead of an EnumObject.
			int NameIndex = base.GetNameIndex((int)Value);
            object ValueObj = base.GetBaseObject(Value);
			if (NameIndex == -1)
			{
                return ValueObj;
			}
			return new EnumObject(this,ValueObj ,NameIndex);
		}
	}

    /// <summary>
    /// Enum value paired with its owning descriptor and name index; all behavior comes from the
    /// shared convertible, formattable base.
    /// </summary>
    internal class EnumObject : EnumBitfieldConvertibleFormattableObject
	{
		public EnumObject(EnumDescriptor Owner, object Value, int NameIndex)
			: base(Owner, Value, NameIndex)
		{
		}
	}

}
