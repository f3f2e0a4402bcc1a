using System;
using System.Collections.Generic;
using CommonUtils.DefsGen;

namespace TracePrintGenerated
{
    /// <summary>
    /// Describes one type of KerDefinesGeneratedTypes: what it is (primitive, enum, bit field,
    /// typedef, union, structure, pointer), its width and sign, and its print format. Widths of
    /// implicit types and of ordinals are indexes into the core's width tables (1 = char,
    /// 2 = short, 3 = int, 4 = 64 bit), so they follow the traced machine.
    /// </summary>
    public struct BaseTypeGeneratedDescriptor
    {
        public KerDefinesGeneratedTypes Id;
        public TypeContents Contents;
        public int ExplicitWidth;
        public int ImplicitWidth;
        public int OrdinalWidth;
        public bool Signed;
        public bool ContainsPointer;
        public KerDefinesGeneratedTypes PointerBaseId;
        public string TraceFormat;
        public string TraceArgs;
        public string TraceTopAttrFormat;
        public string TraceTopAttrArgs;

        public BaseTypeGeneratedDescriptor(KerDefinesGeneratedTypes a_Id, TypeContents a_Contents, int a_ExplicitWidth, int a_ImplicitWidth, int a_OrdinalWidth, bool a_Signed, KerDefinesGeneratedTypes a_PointerBaseId)
        {
            Id = a_Id;
            Contents = a_Contents;
            ExplicitWidth = a_ExplicitWidth;
            ImplicitWidth = a_ImplicitWidth;
            OrdinalWidth = a_OrdinalWidth;
            Signed = a_Signed;
            ContainsPointer = false;
            PointerBaseId = a_PointerBaseId;
            TraceFormat = null;
            TraceArgs = null;
            TraceTopAttrFormat = null;
            TraceTopAttrArgs = null;
        }

        public static ValueType[] Desc;

        static void Set(Dictionary<KerDefinesGeneratedTypes, TypeContents> Kinds, KerDefinesGeneratedTypes Id, TypeContents C)
        {
            if (Id != KerDefinesGeneratedTypes.MAX && !Kinds.ContainsKey(Id))
                Kinds[Id] = C;
        }

        /// <summary>
        /// The kind of each type follows from the tables beside this one: the bit field, typedef,
        /// union and structure tables name their own types, ordinal names, message groups and union
        /// selectors name enums, and member types that no table defines are enums (or bit fields)
        /// when a generated enum of that name exists, else told apart by their names (_E_ enums,
        /// _B_ bit fields, the rest structures). The primitive types are the
        /// KER_T_* types, and KER_P_* are pointers to them.
        /// </summary>
        static BaseTypeGeneratedDescriptor()
        {
            Dictionary<KerDefinesGeneratedTypes, TypeContents> Kinds = new Dictionary<KerDefinesGeneratedTypes, TypeContents>();
            List<ValueType> L = new List<ValueType>();
            string[] Explicit = { "U8", "S8", "U16", "S16", "U32", "S32", "U64", "S64" };
            foreach (string P in Explicit)
            {
                KerDefinesGeneratedTypes T = (KerDefinesGeneratedTypes)Enum.Parse(typeof(KerDefinesGeneratedTypes), "KER_T_" + P);
                KerDefinesGeneratedTypes Ptr = (KerDefinesGeneratedTypes)Enum.Parse(typeof(KerDefinesGeneratedTypes), "KER_P_" + P);
                L.Add(new BaseTypeGeneratedDescriptor(T, TypeContents.PrimitiveExplicitWidth, int.Parse(P.Substring(1)) / 8, 0, 0, P[0] == 'S', KerDefinesGeneratedTypes.MAX));
                L.Add(new BaseTypeGeneratedDescriptor(Ptr, TypeContents.Pointer, 0, 0, 0, false, T));
                Kinds[T] = TypeContents.PrimitiveExplicitWidth;
                Kinds[Ptr] = TypeContents.Pointer;
            }
            // name, implicit width index, signed
            object[,] Implicit = { { "CHAR", 1, false }, { "UCHAR", 1, false }, { "BOOL", 3, false }, { "S_INT", 3, true }, { "INT", 3, true },
                                   { "S_UINT", 3, false }, { "UINT", 3, false }, { "LONG", 3, true }, { "ULONG", 3, false } };
            for (int i = 0; i < Implicit.GetLength(0); i++)
            {
                KerDefinesGeneratedTypes T = (KerDefinesGeneratedTypes)Enum.Parse(typeof(KerDefinesGeneratedTypes), "KER_T_" + Implicit[i, 0]);
                KerDefinesGeneratedTypes Ptr = (KerDefinesGeneratedTypes)Enum.Parse(typeof(KerDefinesGeneratedTypes), "KER_P_" + Implicit[i, 0]);
                L.Add(new BaseTypeGeneratedDescriptor(T, TypeContents.PrimitiveImplicitWidth, 0, (int)Implicit[i, 1], 0, (bool)Implicit[i, 2], KerDefinesGeneratedTypes.MAX));
                L.Add(new BaseTypeGeneratedDescriptor(Ptr, TypeContents.Pointer, 0, 0, 0, false, T));
                Kinds[T] = TypeContents.PrimitiveImplicitWidth;
                Kinds[Ptr] = TypeContents.Pointer;
            }

            foreach (BitfieldGeneratedDescriptor D in BitfieldGeneratedDescriptor.Desc)
                Set(Kinds, D.IdBitfield, TypeContents.Bitfield);
            foreach (BitfieldMembersGeneratedDescriptor D in BitfieldMembersGeneratedDescriptor.Desc)
                Set(Kinds, D.IdBitfield, TypeContents.Bitfield);
            foreach (TypedefGeneratedDescriptor D in TypedefGeneratedDescriptor.Desc)
                Set(Kinds, D.TypedefTypeId, TypeContents.Typedef);
            foreach (TypedefMemberGeneratedDescriptor D in TypedefMemberGeneratedDescriptor.Desc)
                Set(Kinds, D.TypedefTypeId, TypeContents.Typedef);
            foreach (UnionGeneratedDescriptor D in UnionGeneratedDescriptor.Desc)
                Set(Kinds, D.UnionTypeId, TypeContents.Union);
            foreach (UnionMemberGeneratedDescriptor D in UnionMemberGeneratedDescriptor.Desc)
                Set(Kinds, D.UnionTypeId, TypeContents.Union);
            foreach (StructureGeneratedDescriptor D in StructureGeneratedDescriptor.Desc)
                Set(Kinds, D.StructureTypeId, TypeContents.Struct);
            foreach (StructureMemberGeneratedDescriptor D in StructureMemberGeneratedDescriptor.Desc)
                Set(Kinds, D.StructureTypeId, TypeContents.Struct);
            foreach (UnionSelectorGeneratedDescriptor D in UnionSelectorGeneratedDescriptor.Desc)
                Set(Kinds, D.StructureTypeId, TypeContents.Struct);
            foreach (StructureTraceFormatingLineDescriptor D in StructureTraceFormatingLineDescriptor.Desc)
                Set(Kinds, D.StructureTypeId, TypeContents.Struct);
            foreach (TraceAddressGeneratedDescriptor D in TraceAddressGeneratedDescriptor.Desc)
                Set(Kinds, D.StructureTypeId, TypeContents.Struct);
            foreach (OrdinalNamesGeneratedDescriptor D in OrdinalNamesGeneratedDescriptor.Desc)
                Set(Kinds, D.IdEnum, TypeContents.Enum);
            foreach (MessGroupGeneratedDescriptor D in MessGroupGeneratedDescriptor.Desc)
                Set(Kinds, D.IdEnum, TypeContents.Enum);

            List<KerDefinesGeneratedTypes> Used = new List<KerDefinesGeneratedTypes>();
            foreach (UnionMemberGeneratedDescriptor D in UnionMemberGeneratedDescriptor.Desc)
            {
                Used.Add(D.MemberTypeId);
                Used.Add(D.SelectorType);
            }
            foreach (TypedefMemberGeneratedDescriptor D in TypedefMemberGeneratedDescriptor.Desc)
                Used.Add(D.MemberTypeId);
            foreach (StructureMemberGeneratedDescriptor D in StructureMemberGeneratedDescriptor.Desc)
                Used.Add(D.MemberTypeId);
            foreach (BitfieldMembersGeneratedDescriptor D in BitfieldMembersGeneratedDescriptor.Desc)
                Used.Add(D.ValueType);
            foreach (UnionTraceFormatingLineDescriptor D in UnionTraceFormatingLineDescriptor.Desc)
                Used.Add(D.SelectorType);
            foreach (TraceIdGeneratedDescriptor D in TraceIdGeneratedDescriptor.Desc)
            {
                if (D.ContentsType == TraceRecordContentsType.Type)
                    Used.Add((KerDefinesGeneratedTypes)D.ContentsTypeId);
            }
            foreach (UnionMemberGeneratedDescriptor D in UnionMemberGeneratedDescriptor.Desc)
                Set(Kinds, D.SelectorType, TypeContents.Enum);
            foreach (KerDefinesGeneratedTypes T in Used)
            {
                string Name = T.ToString();
                Type E = typeof(KerDefinesGeneratedTypes).Assembly.GetType("TracePrintGenerated." + Name);
                if (E != null && E.IsEnum)
                    Set(Kinds, T, E.IsDefined(typeof(FlagsAttribute), false) ? TypeContents.Bitfield : TypeContents.Enum);
                else if (Name.Contains("_E_") || Name.StartsWith("E_") || Name.StartsWith("KER_MESS_ENUM_"))
                    Set(Kinds, T, TypeContents.Enum);
                else if (Name.Contains("_B_"))
                    Set(Kinds, T, TypeContents.Bitfield);
                else
                    Set(Kinds, T, TypeContents.Struct);
            }

            // Enums that formatters name only by id (FormatEnum) are enums too, where a generated
            // enum of that name exists.
            foreach (KerDefinesGeneratedTypes T in Enum.GetValues(typeof(KerDefinesGeneratedTypes)))
            {
                if (Kinds.ContainsKey(T))
                    continue;
                Type E = typeof(KerDefinesGeneratedTypes).Assembly.GetType("TracePrintGenerated." + T.ToString());
                if (E != null && E.IsEnum)
                    Set(Kinds, T, E.IsDefined(typeof(FlagsAttribute), false) ? TypeContents.Bitfield : TypeContents.Enum);
            }

            Dictionary<KerDefinesGeneratedTypes, BaseTypeGeneratedDescriptor> ById = new Dictionary<KerDefinesGeneratedTypes, BaseTypeGeneratedDescriptor>();
            foreach (BaseTypeGeneratedDescriptor D in L)
                ById[D.Id] = D;
            foreach (KeyValuePair<KerDefinesGeneratedTypes, TypeContents> K in Kinds)
            {
                if (K.Value == TypeContents.Enum || K.Value == TypeContents.Bitfield)
                    ById[K.Key] = new BaseTypeGeneratedDescriptor(K.Key, K.Value, 0, 0, 1, false, KerDefinesGeneratedTypes.MAX);
            }
            Dictionary<KerDefinesGeneratedTypes, List<KeyValuePair<KerDefinesGeneratedTypes, int>>> Members = new Dictionary<KerDefinesGeneratedTypes, List<KeyValuePair<KerDefinesGeneratedTypes, int>>>();
            foreach (StructureMemberGeneratedDescriptor D in StructureMemberGeneratedDescriptor.Desc)
                AddMember(Members, D.StructureTypeId, D.MemberTypeId, D.PointerDepth);
            foreach (UnionMemberGeneratedDescriptor D in UnionMemberGeneratedDescriptor.Desc)
                AddMember(Members, D.UnionTypeId, D.MemberTypeId, D.PointerDepth);
            foreach (TypedefMemberGeneratedDescriptor D in TypedefMemberGeneratedDescriptor.Desc)
                AddMember(Members, D.TypedefTypeId, D.MemberTypeId, D.PointerDepth);
            foreach (KeyValuePair<KerDefinesGeneratedTypes, TypeContents> K in Kinds)
            {
                if (K.Value == TypeContents.Struct || K.Value == TypeContents.Union || K.Value == TypeContents.Typedef)
                    Constructed(K.Key, Kinds, Members, ById, new HashSet<KerDefinesGeneratedTypes>());
            }
            Desc = new ValueType[ById.Count];
            int Ix = 0;
            foreach (BaseTypeGeneratedDescriptor D in ById.Values)
                Desc[Ix++] = D;
        }

        static void AddMember(Dictionary<KerDefinesGeneratedTypes, List<KeyValuePair<KerDefinesGeneratedTypes, int>>> Members, KerDefinesGeneratedTypes Owner, KerDefinesGeneratedTypes Member, int PointerDepth)
        {
            List<KeyValuePair<KerDefinesGeneratedTypes, int>> L;
            if (!Members.TryGetValue(Owner, out L))
            {
                L = new List<KeyValuePair<KerDefinesGeneratedTypes, int>>();
                Members[Owner] = L;
            }
            L.Add(new KeyValuePair<KerDefinesGeneratedTypes, int>(Member, PointerDepth));
        }

        /// <summary>
        /// A constructed type takes the largest widths of its members, so that it aligns like its
        /// most strictly aligned member; it contains a pointer when a member is or holds one. A
        /// type whose members are not described aligns like a char.
        /// </summary>
        static BaseTypeGeneratedDescriptor Constructed(KerDefinesGeneratedTypes Id, Dictionary<KerDefinesGeneratedTypes, TypeContents> Kinds,
            Dictionary<KerDefinesGeneratedTypes, List<KeyValuePair<KerDefinesGeneratedTypes, int>>> Members,
            Dictionary<KerDefinesGeneratedTypes, BaseTypeGeneratedDescriptor> ById, HashSet<KerDefinesGeneratedTypes> Busy)
        {
            BaseTypeGeneratedDescriptor R;
            if (ById.TryGetValue(Id, out R))
                return R;
            TypeContents Contents;
            if (!Kinds.TryGetValue(Id, out Contents))
                Contents = TypeContents.Struct;
            R = new BaseTypeGeneratedDescriptor(Id, Contents, 0, 1, 0, false, KerDefinesGeneratedTypes.MAX);
            List<KeyValuePair<KerDefinesGeneratedTypes, int>> L;
            if (Members.TryGetValue(Id, out L) && Busy.Add(Id))
            {
                R.ImplicitWidth = 0;
                foreach (KeyValuePair<KerDefinesGeneratedTypes, int> M in L)
                {
                    if (M.Value != 0)
                    {
                        R.ContainsPointer = true;
                        continue;
                    }
                    BaseTypeGeneratedDescriptor MD;
                    if (!ById.TryGetValue(M.Key, out MD))
                        MD = Constructed(M.Key, Kinds, Members, ById, Busy);
                    R.ExplicitWidth = Math.Max(R.ExplicitWidth, MD.ExplicitWidth);
                    R.ImplicitWidth = Math.Max(R.ImplicitWidth, MD.ImplicitWidth);
                    R.OrdinalWidth = Math.Max(R.OrdinalWidth, MD.OrdinalWidth);
                    R.ContainsPointer |= MD.ContainsPointer || MD.Contents == TypeContents.Pointer;
                }
                if (R.ExplicitWidth == 0 && R.ImplicitWidth == 0 && R.OrdinalWidth == 0 && !R.ContainsPointer)
                    R.ImplicitWidth = 1;
                Busy.Remove(Id);
            }
            ById[Id] = R;
            return R;
        }
    }
}
