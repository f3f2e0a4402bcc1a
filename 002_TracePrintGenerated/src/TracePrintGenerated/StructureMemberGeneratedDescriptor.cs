/*
 * Lists the members of each printable structure as boxed structs in one static array, grouped by
 * structure and in declaration order, so that a structure's bytes can be read member by member. A
 * member's type is either a KER_T_ primitive or another structure in the table, and the second
 * case nests: CCR_S_ADR's Dest is a CC_S_DEST, so printing it descends into CC_S_DEST's Type and
 * Id rows. Every row is built through the helper M, which sets all print-format fields to fixed
 * empty values. As a result, only the name, type, array size and trace address vary between rows.
 */
using System;

namespace TracePrintGenerated
{
    /// <summary>
    /// One member of a structure, in declaration order: its name, type, pointer depth, array size
    /// (-1 for a single value, 0 for an array running to the end of the data), print format and
    /// the trace address it is logged under.
    /// </summary>
    public struct StructureMemberGeneratedDescriptor
    {
        /// <summary>
        /// Groups rows: consecutive entries with the same value form one structure, and that value
        /// matches a StructureTypeId in StructureGeneratedDescriptor.Desc.
        /// </summary>
        public KerDefinesGeneratedTypes StructureTypeId;
        /// <summary>
        /// Names repeat across structures, such as Id in both TIEHeader and S_TRACE_MESS_HEAD, so a
        /// name alone does not identify a member.
        /// </summary>
        public string Name;
        /// <summary>
        /// Either a KER_T_ primitive or a structure listed in this table. For CP_S_CALL_ADDRESS,
        /// Attr is a CP_CALL_ADDRESS_ATTR, whose Scheme, Type and Flags rows (U8, U8, U16) stand in
        /// its place before Info.
        /// </summary>
        public KerDefinesGeneratedTypes MemberTypeId;
        /// <summary>
        /// Only -1 and 0 occur in Desc. Every 0 is on a KER_T_CHAR member that is the last of its
        /// structure, as with HANDLE_CREATE's Name and CP_S_CALL_ADDRESS's Info, since data running
        /// to the end leaves nothing for a later member.
        /// </summary>
        public int ArraySize;
        /// <summary>
        /// Every row built through M has 0 here.
        /// </summary>
        public int PointerDepth;
        /// <summary>
        /// Format string and its arguments; null in every row of Desc, because M passes null for
        /// both.
        /// </summary>
        public string TraceFormat;
        public string TraceArgs;
        /// <summary>
        /// The top-attribute format and arguments are also null in every row built by M.
        /// </summary>
        public string TraceTopAttrFormat;
        public string TraceTopAttrArgs;
        /// <summary>
        /// -1 in every row built by M.
        /// </summary>
        public int TraceLine;
        /// <summary>
        /// Every row passes KerDefinesTraceAddresses.MAX here, except S_TRACE_MESS_HEAD's Source
        /// and Dest, which carry SrcHnd and DestHnd.
        /// </summary>
        public KerDefinesTraceAddresses TraceAddress;
        /// <summary>
        /// false in every row of Desc.
        /// </summary>
        public bool OffsetPointer;

        /// <summary>
        /// The parameters run in a different order from the fields: pointer depth comes before
        /// array size, and the trace line sits between TraceArgs and the top-attribute strings.
        /// Pointer depth and array size are both int, so a swapped call still compiles. For
        /// example, M's arguments (0, -1) taken the other way round would turn a single value into
        /// a run-to-end array with pointer depth -1.
        /// </summary>
        public StructureMemberGeneratedDescriptor(KerDefinesGeneratedTypes a_StructureTypeId, string a_Name, KerDefinesGeneratedTypes a_MemberTypeId, int a_PointerDepth, int a_ArraySize, string a_TraceFormat, string a_TraceArgs, int a_TraceLine, string a_TraceTopAttrFormat, string a_TraceTopAttrArgs, KerDefinesTraceAddresses a_TraceAddress, bool a_OffsetPointer)
        {
            StructureTypeId = a_StructureTypeId;
            Name = a_Name;
            MemberTypeId = a_MemberTypeId;
            PointerDepth = a_PointerDepth;
            ArraySize = a_ArraySize;
            TraceFormat = a_TraceFormat;
            TraceArgs = a_TraceArgs;
            TraceLine = a_TraceLine;
            TraceTopAttrFormat = a_TraceTopAttrFormat;
            TraceTopAttrArgs = a_TraceTopAttrArgs;
            TraceAddress = a_TraceAddress;
            OffsetPointer = a_OffsetPointer;
        }

        /// <summary>
        /// Short form for the table rows. It takes only the structure, member name, member type,
        /// array size and trace address, which are the five values that differ between rows of
        /// Desc.
        /// </summary>
        static StructureMemberGeneratedDescriptor M(KerDefinesGeneratedTypes S, string Name, KerDefinesGeneratedTypes T, int ArraySize, KerDefinesTraceAddresses Addr)
        {
            // Fixes pointer depth 0, null format strings, trace line -1 and OffsetPointer false. A
            // member that needs any other value must call the full constructor instead.
            return new StructureMemberGeneratedDescriptor(S, Name, T, 0, ArraySize, null, null, -1, null, null, Addr, false);
        }

        /// <summary>
        /// The IE header is identifier then length, and the message head is group, message id,
        /// length, source and destination: both are read back by position. The handle record is
        /// handle, type, event and the event data, as the file intro writes it.
        /// </summary>
        public static ValueType[] Desc = new ValueType[]
        {
            M(KerDefinesGeneratedTypes.TIEHeader, "Id", KerDefinesGeneratedTypes.KER_T_U16, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.TIEHeader, "Len", KerDefinesGeneratedTypes.KER_T_U16, -1, KerDefinesTraceAddresses.MAX),

            M(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, "Group", KerDefinesGeneratedTypes.KER_T_U16, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, "Id", KerDefinesGeneratedTypes.KER_T_U16, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, "Len", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, "Source", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.SrcHnd),
            M(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, "Dest", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.DestHnd),

            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG, "Handle", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG, "Type", KerDefinesGeneratedTypes.KER_HANDLE_TYPE, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG, "Event", KerDefinesGeneratedTypes.KER_INDEP_CORE_E_TRACE_HANDLE_EVENT, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG, "Data", KerDefinesGeneratedTypes.KER_INDEP_CORE_U_TRACE_HANDLE_EVENTS, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_CREATE, "Name", KerDefinesGeneratedTypes.KER_T_CHAR, 0, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_SET_NAME, "Name", KerDefinesGeneratedTypes.KER_T_CHAR, 0, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_SET_PARS_MSGB_REMOTE_THREAD, "Chan", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_SET_PARS_MSGB_REMOTE_THREAD, "Thread", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),

            M(KerDefinesGeneratedTypes.KER_HEAP_TOP_CONTENTS, "Type", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_TOP_CONTENTS, "Size", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, "Type", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, "Size", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, "StampId", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, "StampSize", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, "StampCount", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_LIMIT_CONTENTS, "Type", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_LIMIT_CONTENTS, "Size", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_LIMIT_CONTENTS, "StampId", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.KER_HEAP_STAMP_LIMIT_CONTENTS, "StampSize", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),

            // The call-processing IEs that the routing analyzer reads back from the printed record.
            M(KerDefinesGeneratedTypes.CC_S_DEST, "Type", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CC_S_DEST, "Id", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CCR_S_ADR, "Tid", KerDefinesGeneratedTypes.CP_TID, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CCR_S_ADR, "Handle", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CCR_S_ADR, "Dest", KerDefinesGeneratedTypes.CC_S_DEST, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CC_S_ADR, "TID", KerDefinesGeneratedTypes.CP_TID, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_INFO, "Port", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_INFO, "PortType", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_INFO, "St", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_INFO, "StType", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_INFO, "Usr", KerDefinesGeneratedTypes.KER_T_S32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_ID_EX, "Dest", KerDefinesGeneratedTypes.CC_S_DEST, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_ID_EX, "Par", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_TIMER, "Dest", KerDefinesGeneratedTypes.CC_S_DEST, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.IE_S_DEST_TIMER, "Timeout", KerDefinesGeneratedTypes.KER_T_U32, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CP_CALL_ADDRESS_ATTR, "Scheme", KerDefinesGeneratedTypes.KER_T_U8, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CP_CALL_ADDRESS_ATTR, "Type", KerDefinesGeneratedTypes.KER_T_U8, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CP_CALL_ADDRESS_ATTR, "Flags", KerDefinesGeneratedTypes.KER_T_U16, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS, "Attr", KerDefinesGeneratedTypes.CP_CALL_ADDRESS_ATTR, -1, KerDefinesTraceAddresses.MAX),
            M(KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS, "Info", KerDefinesGeneratedTypes.KER_T_CHAR, 0, KerDefinesTraceAddresses.MAX),
        };
    }
}
