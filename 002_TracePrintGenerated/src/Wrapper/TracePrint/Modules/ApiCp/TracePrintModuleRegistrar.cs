/*
 * Formats two call-processing structures. A call address is printed by its Scheme: scheme 0 as a
 * phone number with its type, its digits and the plan, screening and presentation indicators
 * unpacked from Flags; scheme 1 as a URI; any other scheme as just its enum name. Port progress
 * info becomes a block of child nodes, one per line. Its congestion tones, kept as one tone per
 * cause, are summarised as the most common tone plus a list of the causes that differ. Missing
 * required members produce an error text instead of output.
 */
using System;
using System.Linq;

namespace Wrapper.TracePrint.Modules.ApiCp
{
    class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        /// <summary>
        /// Attr, Info and Attr.Scheme are all required. The Scheme lookup is skipped when Attr is
        /// absent, so the null check below covers both cases.
        /// </summary>
        public static void FormatCallAddress(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementBaseType eAttr = Type.GetMember("Attr[-1]", true);
            TraceRecordElementString eInfo = Type.GetMember("Info[-1]", true) as TraceRecordElementString;
            TraceRecordElementOrdinal eAttrScheme = eAttr != null ? eAttr.GetMember("Scheme[-1]", true) as TraceRecordElementOrdinal : null;

            if (eAttr == null || eInfo == null || eAttrScheme == null)
            {
                Node.Contents.Append("Error by printing CALL_ADDRESS");
                return;
            }

            // Type and Flags are read only for the phone-number scheme, so their absence is an
            // error only here.
            if (eAttrScheme.ValueInt == 0)
            {
                TraceRecordElementOrdinal eAttrType = eAttr.GetMember("Type[-1]", true) as TraceRecordElementOrdinal;
                TraceRecordElementOrdinal eAttrFlags = eAttr.GetMember("Flags[-1]", true) as TraceRecordElementOrdinal;

                if (eAttrType == null || eAttrFlags == null)
                {
                    Node.Contents.Append("Error by printing CALL_ADDRESS");
                    return;
                }

                // Flags packs three 4-bit fields: bits 0-3 numbering plan, 4-7 screening, 8-11
                // presentation. For Flags 0x213 the plan is 3, screening 1 and presentation 2,
                // each shown by its enum name.
                Node.Contents.Append(string.Format("PHONE_NUMBER[{0}:{1}] [NumPl:{2} Scr:{3} Pres:{4}]",
                    Printer.FormatEnum(eAttrType.ValueInt, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_NUMBER_TYPE),
                    eInfo,
                    Printer.FormatEnum(eAttrFlags.ValueInt & 0xF, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_NUMBERING_PLAN),
                    Printer.FormatEnum((eAttrFlags.ValueInt >> 4) & 0xF, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_SCREENING_IND),
                    Printer.FormatEnum((eAttrFlags.ValueInt >> 8) & 0xF, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_PRESENTATION_IND)));
                return;
            }
            else if (eAttrScheme.ValueInt == 1)
            {
                Node.Contents.Append(string.Format("URI[{0}]", eInfo));
                return;
            }
            else
            {
                // Unhandled schemes print only the scheme name, without Info.
                Node.Contents.Append(Printer.FormatEnum(eAttrScheme.ValueInt, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_SCHEME));
                return;
            }
        }

        /// <summary>
        /// Every listed member must be present or only the error text is written, and no child
        /// nodes are added in that case.
        /// </summary>
        public static void FormatProgressInfo(TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            TraceRecordElementOrdinal eFlags = Type.GetMember("Flags[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eGenerate0 = Type.GetMember("Generate[0]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eGenerate1 = Type.GetMember("Generate[1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eGenerate2 = Type.GetMember("Generate[2]", true) as TraceRecordElementOrdinal;
            TraceRecordElementOrdinal eDialTone = Type.GetMember("DialTone[-1]", true) as TraceRecordElementOrdinal;
            TraceRecordElementBase eLanguageId = Type.GetMember("LanguageId[-1]", true) as TraceRecordElementBase;
            TraceRecordElementBase ePCBeforeAlerting = Type.GetMember("PCBeforeAlerting[-1]", true) as TraceRecordElementBase;
            TraceRecordElementBase ePCWhenAlerting = Type.GetMember("PCWhenAlerting[-1]", true) as TraceRecordElementBase;
            int myNum = 0;
            // Working arrays sized for the 38 CongestionTones entries. numarr1 holds each distinct
            // tone, numarr2 holds its count at the same position and numarr3 holds the tone per
            // index; myNumCnt counts the distinct tones.
            int[] numarr1 = new int[38];
            int[] numarr2 = new int[38];
            int[] numarr3 = new int[38];
            int myNumCnt = 0;
            int index;

            if (eFlags == null || eGenerate0 == null || eGenerate1 == null || eGenerate2 == null || eDialTone == null || ePCBeforeAlerting == null || ePCWhenAlerting == null || eLanguageId == null)
            {
                Node.Contents.Append("Error by printing CALL_ADDRESS");
                return;
            }

            // Tallies distinct tones with a linear search; an index whose member is absent leaves
            // 0 in numarr3 and is not counted. Tones 5, 5, 7 give numarr1 {5,7}, numarr2 {2,1} and
            // myNumCnt 2.
            for (index = 0; index < 38; ++index)
            {
                TraceRecordElementOrdinal eAttrScheme = Type.GetMember("CongestionTones[" + index.ToString() + "]", true) as TraceRecordElementOrdinal;
                if (eAttrScheme != null)
                {
                    myNum = eAttrScheme.ValueInt;
                    numarr3[index] = myNum;
                    int index3;
                    for (index3 = 0; index3 < myNumCnt; ++index3)
                    {
                        if (numarr1[index3] == myNum)
                            break;
                    }
                    if (index3 == myNumCnt)
                    {
                        numarr1[myNumCnt] = myNum;
                        numarr2[myNumCnt++] = 1;
                    }
                    else
                        ++numarr2[index3];
                }
            }

            // Picks the most frequent tone into myNum; the strict comparison keeps the earliest
            // tone on a tie. With no tones tallied, myNum stays 0.
            int num4 = 0;
            for (index = 0; index < myNumCnt; ++index)
            {
                if (numarr2[index] > num4)
                {
                    myNum = numarr1[index];
                    num4 = numarr2[index];
                }
            }
            TraceRecordPrintNode node = Node.AddNode();
            node.Contents.Append(string.Format("Generate dial:{0},Generate alert:{1},Generate congestion:{2}", eGenerate0, eGenerate1, eGenerate2));
            node = Node.AddNode();
            // Bits 8, 16 and 32 of Flags are the request flags; bits 1, 2 and 4 on the next line
            // are the reset flags.
            node.Contents.Append(string.Format("Request dial:{0},Request alert:{1},Request congestion:{2}", (eFlags.ValueInt & 8) != 0 ? "YES" : "NO", (eFlags.ValueInt & 16) != 0 ? "YES" : "NO", (eFlags.ValueInt & 32) != 0 ? "YES" : "NO"));
            node = Node.AddNode();
            node.Contents.Append(string.Format("Reset alert:{0},Reset connect:{1},Reset disconnect:{2}", (eFlags.ValueInt & 1) != 0 ? "YES" : "NO", (eFlags.ValueInt & 2) != 0 ? "YES" : "NO", (eFlags.ValueInt & 4) != 0 ? "YES" : "NO"));
            node = Node.AddNode();
            node.Contents.Append("DialTone:");
            node.Contents.Append(eDialTone);
            node = Node.AddNode();
            node.Contents.Append("AlertTones(");
            // Each AlertTones index is labelled by casting it to the alert-type enum, so the
            // position rather than the stored value names the entry.
            for (index = 0; index < 3; ++index)
            {
                TraceRecordElementOrdinal eAttrScheme = Type.GetMember("AlertTones[" + index.ToString() + "]", true) as TraceRecordElementOrdinal;
                if (eAttrScheme != null)
                {
                    if (index != 0)
                        node.Contents.Append(",");
                    node.Contents.Append((TracePrintGenerated.CP_E_ALERT_TYPE)index);
                    node.Contents.Append(":");
                    node.Contents.Append(eAttrScheme);
                }
            }
            node.Contents.Append(")");
            node = Node.AddNode();
            node.Contents.Append("CongestionTone:");
            node.Contents.Append(myNum);
            // Exceptions are listed only when more than one distinct tone exists. Every index
            // whose tone differs from the most common one prints as a cause name and its tone,
            // with the index read as a cause enum.
            if (myNumCnt > 1)
            {
                bool flag = false;
                node = Node.AddNode();
                node.Contents.Append("Congestion exceptions(");
                for (index = 0; index < 38; ++index)
                {
                    if (numarr3[index] != myNum)
                    {
                        if (flag)
                            node.Contents.Append(",");
                        flag = true;
                        node.Contents.Append(Printer.FormatEnum(index, TracePrintGenerated.KerDefinesGeneratedTypes.CP_E_CAUSE));
                        node.Contents.Append(":");
                        node.Contents.Append(numarr3[index]);
                    }
                }
                node.Contents.Append(")");
            }
            node = Node.AddNode();
            node.Contents.Append(string.Format("Lang:{0},ProgressCauseBeforeAlerting:{1},ProgressCauseWhenAlerting:{2}", eLanguageId, ePCBeforeAlerting, ePCWhenAlerting));
        }

        /// <summary>
        /// IE_S_CALL_ADDRESS and CP_S_CALL_ADDRESS share one formatter, so both must keep the same
        /// Attr, Info and Scheme layout.
        /// </summary>
        public void Registrar(TracePrintRegistrar R)
        {
            R.RegisterTypeFormater("IE_S_CALL_ADDRESS", FormatCallAddress);
            R.RegisterTypeFormater("CP_S_CALL_ADDRESS", FormatCallAddress);
            R.RegisterTypeFormater("IE_S_PORT_PROGRESS_INFO", FormatProgressInfo);
        }
    }
}
