/*
 * Sample formatters for the trace-source module, showing the three hook kinds: one for a whole
 * trace id, one for an information element and one for a named type, which are the three
 * registered below. Further type formatters here show member-path lookup, hex output of an integer
 * array and printing of the parents of indexed members.
 */
using System;
using System.Linq;

namespace Wrapper.TracePrint.Modules.TraceSource
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        private static void FormatMyMessage(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Head.Append("To je muj print");
        }

        public static void FormatMyIE(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            // Order matters here. The opening node is added before the default formatter fills it,
            // and the closing node is added afterwards so it follows that output as a sibling.
            TraceRecordPrintNode AddedNode = Node.AddNode("To je muj print zacetek");
            // The record's top node also gets an attribute, which marks the record as a whole and
            // not just this element.
            IE.Parser.Record.TopNode.AddAtribute("My IE Present");

            Printer.InvokeDefaultIEFormater(IE, AddedNode);

            Node.AddNode("To je muj print konec");
        }

        public static void FormatMyType(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            Node.Contents.Append("Muj typ");
        }

        public static void FormatTestTypedef(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            // Looks up member paths with different index depths and one nested member path, then
            // prints the type with the standard struct formatter.
            TraceRecordElementOrdinal exit1 = Type.SearchMemberPath("CR1") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit2 = Type.SearchMemberPath("CR1[-1]") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit3 = Type.SearchMemberPath("CR1[-1][-1]") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit4 = Type.SearchMemberPath("CR1[-1][1]") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit5 = Type.SearchMemberPath("CR1[1][-1][1][-1]") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit6 = Type.SearchMemberPath("CR1[1][-1][1][-1][-1]") as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal exit7 = Type.SearchMemberPath("CR1[1][0].SM1[-1]") as TraceRecordElementOrdinal;

            TraceRecordPrinter.FormaterTypeStruct(Printer, Type, Node, Fmt);
        }

        public static void FormatT1A(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementBaseType eT1Array = Type.GetMember("[0]", true);
            int[] eT1ArrayNas = eT1Array.GetMyArrayInt();

            if (eT1ArrayNas != null)
            {
                // Each value prints as two hex digits. A colon goes before every non-zero value
                // rather than between positions, so 0, 0x1A, 0 prints as "00:1A00".
                foreach (int val in eT1ArrayNas)
                {
                    if (val != 0)
                        Node.Contents.Append(":");
                    Node.Contents.AppendFormat("{0:X02}", val);
                }
            }
        }

        public static void FormatT2A(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            // Appends a comma separator to any existing contents before the T2A label, then prints
            // the parent elements of members [0] and [1].
            Node.AppendContentsComma();
            Node.Contents.Append("T2A");

            TraceRecordElementBaseType eT2A0 = Type.GetMember("[0]", true).ElementParent as TraceRecordElementBaseType;
            TraceRecordElementBaseType eT2A1 = Type.GetMember("[1]", true).ElementParent as TraceRecordElementBaseType;

            Node.Contents.AppendFormat(Printer, "prvni:{0} Druhej {1}", eT2A0, eT2A1);
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTraceIdFormater("TRACE_SOURCE_NON_IE_MESS", FormatMyMessage);
            R.RegisterIEFormater("MUJ_DRUHEJ_IE", FormatMyIE);
            R.RegisterTypeFormater("IE_3_IN2_STRUCT", FormatMyType);
        }
    }
}
