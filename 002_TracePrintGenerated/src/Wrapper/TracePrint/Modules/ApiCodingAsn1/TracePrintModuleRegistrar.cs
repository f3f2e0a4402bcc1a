/*
 * Formats an ASN1_S_OID value as dotted text by appending each integer of its Node array with a
 * leading dot, so nodes 1, 2, 840 print as ".1.2.840". Nothing is appended if the Node member or
 * its array is missing.
 */
using System;

namespace Wrapper.TracePrint.Modules.ApiCodingAsn1
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatAsn1Oid(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementBaseType eDepth = Type.GetMember("Depth[-1]", true);
            TraceRecordElementBaseType eNode = Type.GetMember("Node[-1]", true);

            if (eNode == null) return;
            int[] eNodes = eNode.GetMyArrayInt();
            if (eNodes == null) return;

            foreach (int val in eNodes)
            {
                Node.Contents.AppendFormat(".{0}", val);
            }
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("ASN1_S_OID", FormatAsn1Oid);
        }
    }
}
