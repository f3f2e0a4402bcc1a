/*
 * Formats a KER_T_PACKED_UUID dump as a GUID-style string, reading the 16 bytes in stored order.
 * The first ten bytes form big-endian 32- and 16-bit groups and the last six print one by one, so
 * bytes 00 to 0F give 00010203-0405-0607-0809-0A0B0C0D0E0F.
 */
using System;

namespace Wrapper.TracePrint.Modules.KerLib
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatPacketUuid(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementDump eUuid = Type.GetMember("[-1]", true) as TraceRecordElementDump;
            // Data1 is built most significant byte first, and each 16-bit group likewise puts its
            // earlier byte high.
            int Data1 = eUuid.DumpData[0] << 24 | eUuid.DumpData[1] << 16 | eUuid.DumpData[2] << 8 | eUuid.DumpData[3];
            short Data2 = (short)((eUuid.DumpData[4] << 8) + eUuid.DumpData[5]);
            short Data3 = (short)((eUuid.DumpData[6] << 8) + eUuid.DumpData[7]);
            short Data4 = (short)((eUuid.DumpData[8] << 8) + eUuid.DumpData[9]);

            Node.Contents.AppendFormat("{0:X8}-{1:X4}-{2:X4}-{3:X4}-{4:X2}{5:X2}{6:X2}{7:X2}{8:X2}{9:X2}", Data1, Data2, Data3, Data4,
                eUuid.DumpData[10], eUuid.DumpData[11], eUuid.DumpData[12], eUuid.DumpData[13], eUuid.DumpData[14], eUuid.DumpData[15]);
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("KER_T_PACKED_UUID", FormatPacketUuid);
        }
    }
}
