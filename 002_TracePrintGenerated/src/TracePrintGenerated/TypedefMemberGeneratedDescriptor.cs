/*
 * Holds a fixed table of 78 typedef descriptors. Each descriptor pairs a typedef's enum id and
 * name with the type it is defined as, and adds an optional fixed array length, a pointer depth,
 * optional trace formatting text, a trace address tag and a flag. The static constructor fills
 * Desc once, before the table is first used, by calling the instance constructor for each row in
 * index order. A row is read by indexing Desc and casting the boxed element back to
 * TypedefMemberGeneratedDescriptor. Some rows name another row's typedef as their member type, so
 * reaching the underlying base type can take more than one lookup.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
namespace TracePrintGenerated
{
    /// <summary>
    /// One row of the typedef table. The fields are public and mutable, but rows are stored boxed
    /// in Desc, so changing an unboxed copy leaves the stored row unchanged.
    /// </summary>
    public struct TypedefMemberGeneratedDescriptor
    {
        /// <summary>
        /// Enum id of the typedef this row defines. In the table it always matches Name; for
        /// example, CP_CR is paired with "CP_CR".
        /// </summary>
        public KerDefinesGeneratedTypes TypedefTypeId;
        /// <summary>
        /// Text name of the typedef. In every table row it is spelled exactly like its
        /// TypedefTypeId member, including the trailing underscore of KER_T_SIZE_.
        /// </summary>
        public string Name;
        /// <summary>
        /// Type the typedef stands for, either a base KER_ type or another typedef id. CP_TID names
        /// CP_CR here, so resolving CP_TID to KER_T_U32 takes two steps through the table.
        /// </summary>
        public KerDefinesGeneratedTypes MemberTypeId;
        /// <summary>
        /// Element count when the typedef is a fixed array, or -1 when it is not. For example,
        /// KER_T_PACKED_UUID has 16 here, which makes it 16 elements of KER_T_U8.
        /// </summary>
        public int ArraySize;
        /// <summary>
        /// Levels of pointer indirection applied to MemberTypeId. Every row in the table uses 0.
        /// </summary>
        public int PointerDepth;
        /// <summary>
        /// Optional trace format text, paired with TraceArgs. It is null in every table row.
        /// </summary>
        public string TraceFormat;
        public string TraceArgs;
        /// <summary>
        /// A second optional format and argument pair, kept separate from TraceFormat and
        /// TraceArgs. It is null in every row of the table.
        /// </summary>
        public string TraceTopAttrFormat;
        public string TraceTopAttrArgs;
        /// <summary>
        /// Line number tied to the trace format. It is -1 where none is given, which is the case in
        /// every table row.
        /// </summary>
        public int TraceLine;
        /// <summary>
        /// Trace address tag for values of this typedef. Rows that carry no named address use
        /// KerDefinesTraceAddresses.MAX.
        /// </summary>
        public KerDefinesTraceAddresses TraceAddress;
        /// <summary>
        /// Flag passed as the constructor's last argument. It is false in every table row.
        /// </summary>
        public bool OffsetPointer;
        /// <summary>
        /// Shared table of 78 rows, filled by the static constructor. Its element type is
        /// ValueType, so each row is stored boxed and must be cast back to
        /// TypedefMemberGeneratedDescriptor before its fields can be read.
        /// </summary>
        public static ValueType[] Desc;

        /// <summary>
        /// Copies each argument into the field of the same name. The parameter order differs from
        /// the field order: PointerDepth comes before ArraySize, and TraceLine sits between
        /// TraceArgs and TraceTopAttrFormat. In each table call, therefore, the fourth argument is
        /// the pointer depth and the fifth is the array size. The MarshalAs U1 attribute asks for a
        /// one-byte bool when the flag is marshaled.
        /// </summary>
        public TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes a_TypedefTypeId, string a_Name, KerDefinesGeneratedTypes a_MemberTypeId, int a_PointerDepth, int a_ArraySize, string a_TraceFormat, string a_TraceArgs, int a_TraceLine, string a_TraceTopAttrFormat, string a_TraceTopAttrArgs, KerDefinesTraceAddresses a_TraceAddress, 
        [MarshalAs(UnmanagedType.U1)]
        bool a_OffsetPointer)
        {
            // All twelve instance fields are set here, so none is left at its default value. Desc
            // is static and is not touched by this constructor.
            this.TypedefTypeId = a_TypedefTypeId;
            this.Name = a_Name;
            this.MemberTypeId = a_MemberTypeId;
            // ArraySize is filled from the fifth parameter and PointerDepth from the fourth. This
            // matches the swapped parameter order, so a row's -1 or element count lands in
            // ArraySize.
            this.ArraySize = a_ArraySize;
            this.PointerDepth = a_PointerDepth;
            this.TraceFormat = a_TraceFormat;
            this.TraceArgs = a_TraceArgs;
            // TraceLine takes the eighth argument, which follows TraceArgs in the call, even
            // though the field is declared after TraceTopAttrArgs.
            this.TraceLine = a_TraceLine;
            this.TraceTopAttrFormat = a_TraceTopAttrFormat;
            this.TraceTopAttrArgs = a_TraceTopAttrArgs;
            this.TraceAddress = a_TraceAddress;
            this.OffsetPointer = a_OffsetPointer;
        }

        /// <summary>
        /// Runs once, before Desc is first used, and builds every row. If it throws, for instance
        /// by writing past index 77, the type fails to initialize and any later use of it raises
        /// TypeInitializationException.
        /// </summary>
        static TypedefMemberGeneratedDescriptor()
        {
            // The length must equal the number of rows written below, indices 0 to 77. Adding a
            // row means raising 78 to match; otherwise the new assignment throws
            // IndexOutOfRangeException inside the static constructor.
            Desc = new ValueType[78];
            // Each call gives, in order: typedef id, name, member type, pointer depth, array size,
            // format, args, line, top format, top args, trace address and flag. Here CP_CR is a
            // scalar KER_T_U32 (depth 0, size -1) tagged with the Cr address.
            Desc[0] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CP_CR, "CP_CR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Cr, false);
            // CP_TID points at CP_CR, which is written at index 0, rather than at a base type.
            // Following both rows resolves it to KER_T_U32.
            Desc[1] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CP_TID, "CP_TID", KerDefinesGeneratedTypes.CP_CR, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Tid, false);
            Desc[2] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CP_DSTHND, "CP_DSTHND", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.DstHnd, false);
            Desc[3] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_VIRT_ADDR, "PS_T_VIRT_ADDR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Port, false);
            Desc[4] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_PHYS_ADDR, "PS_T_PHYS_ADDR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.PhAddr, false);
            // GSM_S_PORT_CONFIG_R08 has no row in this table, so the lookup chain for this typedef
            // ends at an id outside the table.
            Desc[5] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.HW_T_ID, "HW_T_ID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[6] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.HW_T_ERROR, "HW_T_ERROR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[7] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_TDM_CHANNEL_ID, "SW_T_TDM_CHANNEL_ID", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[8] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.FS_T_SIZE, "FS_T_SIZE", KerDefinesGeneratedTypes.KER_T_S64, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[9] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TID, "ZENLAVIK_T_TID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[10] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_THREAD_TYPE_ID, "KER_T_THREAD_TYPE_ID", KerDefinesGeneratedTypes.KER_T_INT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[11] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_MSGB_CHANNEL_REF, "KER_T_MSGB_CHANNEL_REF", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[12] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TIME_STAMP, "KER_T_TIME_STAMP", KerDefinesGeneratedTypes.KER_T_U64, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[13] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_LANG_ID, "KER_T_LANG_ID", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[14] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_CORE_ID, "KER_T_TRACE_CORE_ID", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[15] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_ID, "KER_T_TRACE_ID", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[16] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_ADDRESS_ID, "KER_T_ADDRESS_ID", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[17] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TRACE_TIME, "KER_T_TRACE_TIME", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[18] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_TZID, "KER_E_TZID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[19] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_TZDB, "KER_T_TZDB", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // First array row: a size of 6 with member KER_T_U8 describes six elements of KER_T_U8
            // rather than a scalar.
            Desc[20] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_UUID_NODE, "KER_T_UUID_NODE", KerDefinesGeneratedTypes.KER_T_U8, 0, 6, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[21] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_PACKED_UUID, "KER_T_PACKED_UUID", KerDefinesGeneratedTypes.KER_T_U8, 0, 16, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[22] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_WIN, "KER_T_HANDLE_WIN", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[23] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_LINAPP, "KER_T_HANDLE_LINAPP", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[24] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_LINDRV, "KER_T_HANDLE_LINDRV", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // The only row whose member type is KER_P_VOID. Its pointer depth is still given as 0.
            Desc[25] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_HANDLE_AVR, "KER_T_HANDLE_AVR", KerDefinesGeneratedTypes.KER_P_VOID, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // The member type ZENLAVIK_E_TYPE has no row of its own in this table. This row
            // carries the ZenlavikType address tag rather than MAX.
            Desc[26] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TYPE, "ZENLAVIK_T_TYPE", KerDefinesGeneratedTypes.ZENLAVIK_E_TYPE, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.ZenlavikType, false);
            Desc[27] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_IP_TOS, "ZENLAVIK_T_IP_TOS", KerDefinesGeneratedTypes.KER_T_INT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[28] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_T_FEATURE_ID, "COLL_T_FEATURE_ID", KerDefinesGeneratedTypes.KER_T_UINT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[29] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.COLL_T_TID, "COLL_T_TID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[30] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_FORWARDING_TYPE, "CTI_IE_S_FORWARDING_TYPE", KerDefinesGeneratedTypes.IE_S_FORWARDING_TYPE, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[31] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_DEST, "CTI_IE_S_DEST", KerDefinesGeneratedTypes.CC_S_DEST, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[32] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.CTI_IE_S_FNR_TOUT, "CTI_IE_S_FNR_TOUT", KerDefinesGeneratedTypes.IE_S_FNR_TOUT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[33] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.PS_T_DL_PORT_SYNC_SOURCE, "PS_T_DL_PORT_SYNC_SOURCE", KerDefinesGeneratedTypes.KER_T_U8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[34] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_T_MEM_PTR, "SURF_T_MEM_PTR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[35] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_DSP_BIT, "SURF_M_DSP_BIT", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[36] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_CMD_FLAGS, "SURF_M_CMD_FLAGS", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[37] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SURF_M_APR_STATE, "SURF_M_APR_STATE", KerDefinesGeneratedTypes.KER_T_U8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[38] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.KER_T_SIZE_, "KER_T_SIZE_", KerDefinesGeneratedTypes.KER_T_UINT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[39] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TABLE_ID, "DB_T_TABLE_ID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[40] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_RECORD_REVISION, "DB_T_RECORD_REVISION", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[41] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_PAGE_NR, "DB_T_PAGE_NR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // DB_T_PAGE_SIZE goes through KER_T_SIZE_, written at index 38, which in turn maps to
            // KER_T_UINT.
            Desc[42] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_PAGE_SIZE, "DB_T_PAGE_SIZE", KerDefinesGeneratedTypes.KER_T_SIZE_, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[43] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_LOG_NR, "DB_T_LOG_NR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[44] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_SECTOR_NR, "DB_T_SECTOR_NR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[45] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TIME_COND_ID, "DB_T_TIME_COND_ID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[46] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_T_TID, "DB_T_TID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[47] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DB_H_CURSOR, "DB_H_CURSOR", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[48] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.ZENLAVIK_T_TCPUDP_PORT, "ZENLAVIK_T_TCPUDP_PORT", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[49] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.GSM_S_PORT_CONFIG, "GSM_S_PORT_CONFIG", KerDefinesGeneratedTypes.GSM_S_PORT_CONFIG_R08, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // T_MD5_HASH and the next row, T_SHA1_HASH, are arrays of KER_T_U8 with 16 and 20
            // elements.
            Desc[50] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.T_MD5_HASH, "T_MD5_HASH", KerDefinesGeneratedTypes.KER_T_U8, 0, 16, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[51] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.T_SHA1_HASH, "T_SHA1_HASH", KerDefinesGeneratedTypes.KER_T_U8, 0, 20, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[52] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SEC_T_ACCESS, "SEC_T_ACCESS", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[53] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_PS_PORT_STACK_ID, "IE_T_PS_PORT_STACK_ID", KerDefinesGeneratedTypes.PS_PORT_PROTOCOL_STACK_ID, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[54] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_PS_PORT_TYPE_ID, "IE_T_PS_PORT_TYPE_ID", KerDefinesGeneratedTypes.PS_PORT_TYPE_ID, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // Each DSS1IE_T_ row at indices 55 to 58 carries its own Q931_ address tag. Rows 55 to
            // 57 share KER_T_S8, while row 58 uses KER_T_U16.
            Desc[55] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_SAPI, "DSS1IE_T_SAPI", KerDefinesGeneratedTypes.KER_T_S8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Q931_Sapi, false);
            Desc[56] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_TEI, "DSS1IE_T_TEI", KerDefinesGeneratedTypes.KER_T_S8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Q931_Tei, false);
            Desc[57] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_CES, "DSS1IE_T_CES", KerDefinesGeneratedTypes.KER_T_S8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Q931_Ces, false);
            Desc[58] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.DSS1IE_T_Q931_CR, "DSS1IE_T_Q931_CR", KerDefinesGeneratedTypes.KER_T_U16, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.Q931_Cr, false);
            Desc[59] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_ADR, "IE_T_DSS1IE_L2_ADR", KerDefinesGeneratedTypes.DSS1IE_S_L2_ADR, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[60] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_Q931_CR, "IE_T_DSS1IE_Q931_CR", KerDefinesGeneratedTypes.DSS1IE_S_Q931_CR, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[61] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_PORT_CONFIG, "IE_T_DSS1IE_L2_PORT_CONFIG", KerDefinesGeneratedTypes.DSS1IE_S_L2_PORT_CONFIG, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[62] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_MNG_PORT_CONFIG, "IE_T_DSS1IE_MNG_PORT_CONFIG", KerDefinesGeneratedTypes.DSS1IE_S_MNG_PORT_CONFIG, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[63] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_L2_SAP_CONFIG, "IE_T_DSS1IE_L2_SAP_CONFIG", KerDefinesGeneratedTypes.DSS1IE_S_L2_SAP_CONFIG, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[64] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.IE_T_DSS1IE_TERMINAL_CONFIG, "IE_T_DSS1IE_TERMINAL_CONFIG", KerDefinesGeneratedTypes.DSS1IE_S_TERMINAL_CONFIG, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // SW_T_CHANNEL_ID maps to HW_T_ID from index 5, so it resolves to KER_T_U32 in two
            // lookups. Its own address tag, SwChannel, differs from the MAX that HW_T_ID carries.
            Desc[65] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_CHANNEL_ID, "SW_T_CHANNEL_ID", KerDefinesGeneratedTypes.HW_T_ID, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.SwChannel, false);
            Desc[66] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_RESOURCE_ID, "SW_T_RESOURCE_ID", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // SW_T_RESOURCE_ADDR goes through PS_T_PHYS_ADDR at index 4. In every such chain in
            // this table, the referenced row sits at a lower index than the row that names it.
            Desc[67] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_RESOURCE_ADDR, "SW_T_RESOURCE_ADDR", KerDefinesGeneratedTypes.PS_T_PHYS_ADDR, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[68] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.SW_T_PROGRESS_TONE_PATTERN, "SW_T_PROGRESS_TONE_PATTERN", KerDefinesGeneratedTypes.KER_T_U32, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[69] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.AOC_T_CREDIT_NOTIFY_KEY, "AOC_T_CREDIT_NOTIFY_KEY", KerDefinesGeneratedTypes.KER_T_INT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[70] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.T_SS_SCTRL_OBJECT_NOTIFY_KEY, "T_SS_SCTRL_OBJECT_NOTIFY_KEY", KerDefinesGeneratedTypes.KER_T_INT, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[71] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NNB_E_AOC_STATE, "NNB_E_AOC_STATE", KerDefinesGeneratedTypes.KER_T_U8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[72] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_BOARD_TYPE, "NS_T_BOARD_TYPE", KerDefinesGeneratedTypes.KER_T_U8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[73] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_BOARD_SUBTYPE, "NS_T_BOARD_SUBTYPE", KerDefinesGeneratedTypes.KER_T_U8, 0, -1, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // The NS_T_ rows at indices 74 to 77 are all KER_T_U8 arrays, sized 6, 16, 48 and 152
            // in turn.
            Desc[74] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_MAC, "NS_T_MAC", KerDefinesGeneratedTypes.KER_T_U8, 0, 6, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[75] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_SERIAL, "NS_T_SERIAL", KerDefinesGeneratedTypes.KER_T_U8, 0, 16, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            Desc[76] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_EEPROM_ID, "NS_T_EEPROM_ID", KerDefinesGeneratedTypes.KER_T_U8, 0, 48, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
            // Last row, at index 77, and the largest array in the table at 152 elements. Its index
            // must stay within the 78-slot array allocated at the top of this constructor.
            Desc[77] = new TypedefMemberGeneratedDescriptor(KerDefinesGeneratedTypes.NS_T_EEPROM_LOG, "NS_T_EEPROM_LOG", KerDefinesGeneratedTypes.KER_T_U8, 0, 152, null, null, -1, null, null, KerDefinesTraceAddresses.MAX, false);
        }
    }
}
