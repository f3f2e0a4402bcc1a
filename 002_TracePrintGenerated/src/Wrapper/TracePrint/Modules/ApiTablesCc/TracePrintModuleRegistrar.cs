/*
 * Formats a CC_S_DEST value as its destination type name with the id in brackets. The id is
 * decoded as an enum for two specific types and printed as a raw number otherwise.
 */
using System.Linq;

namespace Wrapper.TracePrint.Modules.ApiTablesCc
{
    class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public static void FormatDest(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementOrdinal eDestType = Type.GetMember("Type[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eDestId = Type.GetMember("Id[-1]", true) as TraceRecordElementOrdinal;

            if (eDestType == null || eDestId == null)
            {
                Node.Contents.Append("Error by printing CC_S_DEST");
                return;
            }

            // Only types 0 to 37 are named. Outside that range both raw numbers print, so type 40
            // with id 3 gives "InvalidType[40:3]".
            if (eDestType.ValueInt >= 0 && eDestType.ValueInt < 38)
            {
                Node.Contents.Append((TracePrintGenerated.CC_E_DEST_TYPE)eDestType.ValueInt);
                Node.Contents.Append("[");
                // Type 12 reads the id as a supplementary service and type 23 as an emergency
                // type; all other types show the id as an integer.
                if (eDestType.ValueInt == 12)
                    Node.Contents.Append(Printer.FormatEnum(eDestId.ValueInt, TracePrintGenerated.KerDefinesGeneratedTypes.SS_E_SERVICE));
                else if (eDestType.ValueInt == 23)
                    Node.Contents.Append(Printer.FormatEnum(eDestId.ValueInt, TracePrintGenerated.KerDefinesGeneratedTypes.CC_E_EMERGENCY_TYPE));
                else
                    Node.Contents.Append(eDestId.ValueInt);
                Node.Contents.Append("]");
            }
            else
                Node.Contents.Append(string.Format("InvalidType[{0}:{1}]", eDestType.ValueInt, eDestId.ValueInt));
        }

        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("CC_S_DEST", FormatDest);
        }
    }
}
