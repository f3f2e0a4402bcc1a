/*
 * Formats a ZENLAVIK_S_DATA_SEG value as its segment id, its previous and next links and its
 * offset, all derived from packed byte fields.
 */
using System;

namespace Wrapper.TracePrint.Modules.ApiZenlavik
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatZenlavikDataSeg(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementOrdinal eOffset      = Type.GetMember("Offset[-1]",     true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eOffsetHigh  = Type.GetMember("OffsetHigh[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal ePrevId      = Type.GetMember("PrevId[-1]",     true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eNext        = Type.GetMember("Next[-1]",       true) as TraceRecordElementOrdinal;

            // PrevId packs the segment id above bit 3 and the previous link in its low nibble.
            // PrevId 0x53 gives Id 5 and Prev 3, while 0x5F gives Prev -1.
            int SegId = ePrevId.ValueInt >> 4;
            // A low nibble of 15 marks "no link" and prints as -1. Any other Next value prints as the
            // whole field; PrevId prints only its low nibble.
            int SegNext = (eNext.ValueInt & 15) < 15 ? eNext.ValueInt : -1;
            int SegPrev = (ePrevId.ValueInt & 15) < 15 ? (ePrevId.ValueInt & 15) : -1;
            // The offset is split into a low and a high byte, so Offset 0x10 with OffsetHigh 0x02
            // gives 528.
            int SegOffset = eOffset.ValueInt + (eOffsetHigh.ValueInt << 8);


            Node.Contents.AppendFormat(Printer, "Id={0} Prev={1} Next={2} Offset={3}", SegId, SegPrev, SegNext, SegOffset);
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("ZENLAVIK_S_DATA_SEG", FormatZenlavikDataSeg);
        }
    }
}
