/*
 * Prints CONERM_RECV and CONERM_SEND trace records as a direction prefix followed by the record's
 * first parsed element. That element is either a multi-line string joined onto one line or a plain
 * string.
 */
namespace Wrapper.TracePrint.Modules.ApiConErm
{
    public class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        /// <summary>
        /// Tries the first element as a multi-line string before a plain string; if it is neither,
        /// nothing follows the prefix. Lines "a" and "b" print as "a [cr] b".
        /// </summary>
        private static void FormatConErmTerm(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementMultiLineString eMultiLine = Parser.Elements[0] as TraceRecordElementMultiLineString;
            if (eMultiLine != null)
            {
                // " [cr] " goes only between lines, so no separator leads or trails.
                bool AfterFirstLine = false;

                foreach (string Line in eMultiLine.Lines)
                {
                    if (AfterFirstLine)
                        Node.Contents.AppendFormat(Printer, " [cr] ");
                    AfterFirstLine = true;
                    Node.Contents.AppendFormat(Printer, "{0}", Line);
                }
                return;
            }

            TraceRecordElementString eString = Parser.Elements[0] as TraceRecordElementString;
            if (eString != null)
            {
                Node.Contents.AppendFormat(Printer, "{0}", eString);
                return;
            }
        }

        /// <summary>
        /// Both direction formatters write their prefix first and then share the same body
        /// printing.
        /// </summary>
        private static void FormatConErmRecv(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Contents.AppendFormat(Printer, "CONERM_RECV: ");

            FormatConErmTerm(Printer, Parser, Node);
        }

        private static void FormatConErmSend(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Contents.AppendFormat(Printer, "CONERM_SEND: ");

            FormatConErmTerm(Printer, Parser, Node);
        }

        /// <summary>
        /// Keyed by trace id, so each formatter is handed the whole parsed record rather than one
        /// typed value.
        /// </summary>
        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTraceIdFormater("CONERM_RECV", FormatConErmRecv);
            R.RegisterTraceIdFormater("CONERM_SEND", FormatConErmSend);
        }
    }
}
