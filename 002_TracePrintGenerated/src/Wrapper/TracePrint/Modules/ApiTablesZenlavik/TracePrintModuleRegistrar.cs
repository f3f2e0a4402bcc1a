/*
 * Formats a ZENLAVIK_S_IP_ADDR value by its Version member. IPv4 addresses print as a dotted quad
 * read from the V4 member of the Spec union; other versions print fixed text.
 */
using System;
using System.Linq;

namespace Wrapper.TracePrint.Modules.ApiTablesZenlavik
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatIpAddr(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementOrdinal eVersion = Type.GetMember("Version[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementUnion eIpSpec = Type.GetMember("Spec[-1]", true) as TraceRecordElementUnion;
            TracePrintGenerated.ZENLAVIK_E_IP_VERSION eIpVer = (TracePrintGenerated.ZENLAVIK_E_IP_VERSION)eVersion.ValueInt;

            switch (eIpVer)
            {
                case TracePrintGenerated.ZENLAVIK_E_IP_VERSION.IPV4:
                    TraceRecordElementOrdinal eIpV4 = eIpSpec.GetMember("V4[-1]", true) as TraceRecordElementOrdinal;
                    // The value is put into network byte order and its four lowest bytes are then
                    // printed lowest first. On a little-endian host this makes the most
                    // significant byte of V4 print first, so 0x01020304 prints as 1.2.3.4.
                    long iVal = System.Net.IPAddress.HostToNetworkOrder(eIpV4.ValueInt);
                    Node.Contents.AppendFormat("{0}.{1}.{2}.{3}",
                        (byte)iVal,
                        (byte)(iVal >> 8),
                        (byte)(iVal >> 16),
                        (byte)(iVal >> 24));
                    break;
                case TracePrintGenerated.ZENLAVIK_E_IP_VERSION.IPV6:
                    Node.Contents.Append("TODO");
                    break;
                // Version values without a case print a single question mark.
                default:
                    Node.Contents.Append("?");
                    break;
            }
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("ZENLAVIK_S_IP_ADDR", FormatIpAddr);
        }
    }
}
