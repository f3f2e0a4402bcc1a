/*
 * Formats a ZENLAVIK_S_TCPUDP_ADDR value as "ip:port", with the Ip struct and the Port ordinal
 * both rendered through Printer as the format provider.
 */
using System;

namespace Wrapper.TracePrint.Modules.ApiZenlavikNet
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatTcpUdpAddr(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementOrdinal ePort = Type.GetMember("Port[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementStruct eIpAddr = Type.GetMember("Ip[-1]", true) as TraceRecordElementStruct;

            Node.Contents.AppendFormat(Printer, "{0}:{1}", eIpAddr, ePort);
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("ZENLAVIK_S_TCPUDP_ADDR", FormatTcpUdpAddr);
        }
    }
}
