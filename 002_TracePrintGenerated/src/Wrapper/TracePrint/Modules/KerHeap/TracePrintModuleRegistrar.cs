/*
 * Prints three kinds of heap trace record, keyed by trace id. Each reads the record's first parsed
 * element as a struct and takes its Type and Size. The stamp variants also add the stamp id, shown
 * by its memory-stamp enum name, with the stamp's size and either its count or its limit size.
 */
using System;

namespace Wrapper.TracePrint.Modules.KerHeap
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        private static void FormatHeapTop(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementBaseType eHeadRecord = Parser.Elements[0] as TraceRecordElementBaseType;
            TraceRecordElementOrdinal eType = eHeadRecord.GetMember("Type[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eSize = eHeadRecord.GetMember("Size[-1]", true) as TraceRecordElementOrdinal;

            // {1,-12:N0} left-aligns Size in 12 characters with group separators and no decimals,
            // so columns line up across records. Printer is passed as the format provider.
            Node.Contents.AppendFormat(Printer, "HEAP[{0}]: Size={1,-12:N0}", eType, eSize);
        }

        private static void FormatHeapStamp(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementBaseType eHeadRecord = Parser.Elements[0] as TraceRecordElementBaseType;
            TraceRecordElementOrdinal eType = eHeadRecord.GetMember("Type[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eSize = eHeadRecord.GetMember("Size[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eStampId = eHeadRecord.GetMember("StampId[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eStampSize = eHeadRecord.GetMember("StampSize[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eStampCount = eHeadRecord.GetMember("StampCount[-1]", true) as TraceRecordElementOrdinal;

            // The stamp name is padded to 32 characters, and the stamp size uses the same
            // 12-character column as Size.
            Node.Contents.AppendFormat(Printer, "HEAP[{0}]: Size={1,-12:N0} ({2,-32}: Size={3,-12:N0} Count={4})",
                eType, eSize, (TracePrintGenerated.KerDefinesMemStamps)eStampId.ValueInt, eStampSize, eStampCount);
        }

        private static void FormatHeapStampLimit(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementBaseType eHeadRecord = Parser.Elements[0] as TraceRecordElementBaseType;
            TraceRecordElementOrdinal eType = eHeadRecord.GetMember("Type[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eSize = eHeadRecord.GetMember("Size[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eStampId = eHeadRecord.GetMember("StampId[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eStampSize = eHeadRecord.GetMember("StampSize[-1]", true) as TraceRecordElementOrdinal;
            
            // Same layout as the stamp record, except that the second size is labelled as a limit
            // and no count is printed.
            Node.Contents.AppendFormat(Printer, "HEAP[{0}]: Size={1,-12:N0} ({2,-32}: LimitSize={3,-12:N0})",
                eType, eSize, (TracePrintGenerated.KerDefinesMemStamps)eStampId.ValueInt, eStampSize);
        }

        public void Registrar(TracePrintRegistrar R)
        {
            // Each trace id maps to its own formatter, which receives the whole parsed record.
            R.RegisterTraceIdFormater("KER_HEAP_TOP", FormatHeapTop);
            R.RegisterTraceIdFormater("KER_HEAP_STAMP", FormatHeapStamp);
            R.RegisterTraceIdFormater("KER_HEAP_STAMP_LIMIT", FormatHeapStampLimit);
        }
    }
}
