/*
 * Lists, as boxed structs in a static array, the structures that have a print layout and the
 * layout each one prints with. A field initializer builds the array on first use of the type. Each
 * entry pairs a structure's type id with a format mode, and every entry here uses SingleLine. The
 * same seventeen structures appear as StructureTypeId in StructureMemberGeneratedDescriptor.Desc,
 * which supplies their members, so adding a structure here goes with listing its members there.
 */
using System;

namespace TracePrintGenerated
{
    /// <summary>
    /// How one structure prints: single line, multi line or by its own trace lines.
    /// </summary>
    public struct StructureGeneratedDescriptor
    {
        /// <summary>
        /// Key shared with the member table: the rows of StructureMemberGeneratedDescriptor.Desc
        /// with this same StructureTypeId are the members of this structure, in order.
        /// </summary>
        public KerDefinesGeneratedTypes StructureTypeId;
        /// <summary>
        /// Chooses the layout; SingleLine is the mode given to every entry of Desc.
        /// </summary>
        public CommonUtils.DefsGen.TracePrintTypeFormatMode TraceFormatMode;

        /// <summary>
        /// Desc stores entries in a ValueType array, so each one is boxed, and a reader must cast
        /// an element back to StructureGeneratedDescriptor to read it. That cast yields a copy, so
        /// changing its fields leaves the table entry as it was.
        /// </summary>
        public StructureGeneratedDescriptor(KerDefinesGeneratedTypes a_StructureTypeId, CommonUtils.DefsGen.TracePrintTypeFormatMode a_TraceFormatMode)
        {
            StructureTypeId = a_StructureTypeId;
            TraceFormatMode = a_TraceFormatMode;
        }

        /// <summary>
        /// The structures whose members StructureMemberGeneratedDescriptor lists.
        /// </summary>
        public static ValueType[] Desc = new ValueType[]
        {
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.TIEHeader, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.S_TRACE_MESS_HEAD, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_MNG, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_CREATE, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_SET_NAME, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_INDEP_CORE_S_TRACE_HANDLE_SET_PARS_MSGB_REMOTE_THREAD, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_HEAP_TOP_CONTENTS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_HEAP_STAMP_CONTENTS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.KER_HEAP_STAMP_LIMIT_CONTENTS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.CC_S_DEST, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.CCR_S_ADR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.CC_S_ADR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.IE_S_DEST_INFO, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.IE_S_DEST_ID_EX, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.IE_S_DEST_TIMER, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.CP_CALL_ADDRESS_ATTR, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
            new StructureGeneratedDescriptor(KerDefinesGeneratedTypes.CP_S_CALL_ADDRESS, CommonUtils.DefsGen.TracePrintTypeFormatMode.SingleLine),
        };
    }
}
