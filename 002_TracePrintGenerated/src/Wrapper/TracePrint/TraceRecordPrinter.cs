/*
 * Turns parsed trace records into trees of print nodes, and formats every placeholder value
 * through its own custom formatter. The class serves as both IFormatProvider and ICustomFormatter,
 * so each String.Format call made with this instance sends each placeholder back into
 * ICustomFormatter.Format, where NumFormat and m_FormatAddress choose decimal, hex or handle
 * output. FormatRecord is the entry point: it calls the record descriptor's Formater delegate,
 * which may be one of the static FormatRecord* methods. Elements are passed through FormatIE or
 * FormatNodeType into the FormaterType* delegates, and any exception is reported afterwards. The
 * GetDefault* methods map descriptor content kinds to these delegates, and CurrentFormatedRecord
 * and FirstLineElement hold state that is set for one call and cleared at its end.
 */
using System;
using CommonUtils.DefsGen;
using Wrapper.Trace;
using CommonUtils;

namespace Wrapper.TracePrint
{
    /// <summary>
    /// Acts as its own format provider, so Format(...) output depends on the NumFormat setting and
    /// on whether an address is being formatted.
    /// </summary>
    public class TraceRecordPrinter : TraceMainOwnedObject, IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Starts as DontChange in the constructor, so numbers print as their format strings ask
        /// until a caller forces decimal or hex.
        /// </summary>
        private TraceNumFormat m_NumFormat;
        /// <summary>
        /// Only stored and returned here; it is not read by any formatting path in this class.
        /// </summary>
        private TraceThreadNameFormat m_ThreadNameFormat = TraceThreadNameFormat.CoreNameForNonLocal;
        /// <summary>
        /// Shared by every hex dump this printer emits; SetDump replaces it with a newly configured
        /// instance.
        /// </summary>
        private TracePrintDump m_Dumper;
        /// <summary>
        /// Used by FormatUnionSelector when the union descriptor gives no selector format: "({0}):"
        /// prints a selector of 3 as "(3):".
        /// </summary>
        private TracePrintFormatInfo DefaultSelectorFmt = TracePrintFormatInfo.Create("({0}):", null);

        public TraceRecordPrinter(TraceMain owner)
            : base(owner)
        {
            m_NumFormat = TraceNumFormat.DontChange;
            // The dumper gets this printer in its constructor; its default settings are used until
            // SetDump is called.
            m_Dumper = new TracePrintDump(this);
        }

        public TraceThreadNameFormat ThreadNameFormat
        {
            get { return m_ThreadNameFormat; }
            set
            {
                // A collection is forced only when the value actually changes; assigning the
                // current value just stores it again.
                if (m_ThreadNameFormat != value)
                {
                    System.GC.Collect();
                }
                m_ThreadNameFormat = value;
            }
        }

        public TraceNumFormat NumFormat
        {
            get { return m_NumFormat; }
            set
            {
                // As with ThreadNameFormat, a collection is forced only on a real change of value.
                if (m_NumFormat != value)
                {
                    System.GC.Collect();
                }
                m_NumFormat = value;
            }
        }


        #region IFormatProvider Members

        /// <summary>
        /// Returning this for ICustomFormatter makes String.Format(this, ...) route each
        /// placeholder to ICustomFormatter.Format; any other requested type gets null, and that
        /// request falls back to default handling.
        /// </summary>
        object IFormatProvider.GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Relies on arg implementing IFormattable and applies the format string unchanged, with no
        /// NumFormat override.
        /// </summary>
        private string FormatDefault(string format, object arg, IFormatProvider formatProvider)
        {
            return (arg as IFormattable).ToString(format, formatProvider);
        }

        /// <summary>
        /// True only while FormatAddress runs; in that window the decimal and hex paths ignore
        /// NumFormat and print the format string as given.
        /// </summary>
        private bool m_FormatAddress = false;

        private string FormatHexadecimal(string format, object arg, IFormatProvider formatProvider)
        {
            // In address mode the value keeps its hex form even if NumFormat forces decimal or
            // adds a prefix.
            if (m_FormatAddress)
            {
                return (arg as IFormattable).ToString(format, formatProvider);
            }

            {
                // The width is the text after the format letter: "x8" gives 8, while a bare "x"
                // gives an empty string, so TryParse fails and length is 0.
                Int32 length; 
                Int32.TryParse(format.Substring(1), out length);

                switch (NumFormat)
                {
                    case TraceNumFormat.ForceDecimal:
                        {
                            string decFormat;
                            // Converts a hex width into a decimal width with at least as many
                            // digits as the largest value of that hex width needs: x2 becomes d3
                            // (255), x4 becomes d5 (65535), x8 becomes d11; a bare x becomes d.
                            if (length == 0)
                                decFormat = "d";
                            else if (length < 5)
                                decFormat = string.Format("d{0:d}", length + 1);
                            else
                                decFormat = string.Format("d{0:d}", length + 3);
                            return FormatDefault(decFormat, arg, formatProvider);
                        }
                    // ForceHex keeps the original hex format and only adds a prefix: "x4" applied
                    // to 26 gives "0x001a".
                    case TraceNumFormat.ForceHex:
                        return "0x" + FormatDefault(format, arg, formatProvider);
                    default:
                        return (arg as IFormattable).ToString(format, formatProvider);
                }
            }
        }

        private string FormatDecimal(string format, object arg, IFormatProvider formatProvider)
        {
            if (m_FormatAddress)
            {
                return (arg as IFormattable).ToString(format, formatProvider);
            }

            // A decimal request under ForceHex is rewritten as lowercase hex with the same width:
            // "d5" becomes "x5", and 255 with "d" prints "0xff"; the other NumFormat values leave
            // decimal output alone.
            switch (NumFormat)
            {
                case TraceNumFormat.ForceHex:
                    return "0x" + FormatDefault("x" + format.Substring(1), arg, formatProvider);
                default:
                    return (arg as IFormattable).ToString(format, formatProvider);
            }
        }

        /// <summary>
        /// Reads CurrentFormatedRecord, so it only works while FormatRecord or FormatAddress has
        /// set a record; the element's value is read as UInt32, cast to Int32, and looked up as a
        /// handle name.
        /// </summary>
        private string FormatHandle(string format, object arg, IFormatProvider formatProvider)
        {
            TraceRecordElementFormattableConvertible e = arg as TraceRecordElementFormattableConvertible;
            return CurrentFormatedRecord.Core.GetHandleName((Int32)e.ToUInt32(formatProvider), this);
        }

        #region ICustomFormatter Members

        string ICustomFormatter.Format(string format, object arg, IFormatProvider formatProvider)
        {
            // A null argument prints as an empty string rather than raising.
            if (arg == null) return String.Empty;
            // With no format string, trace elements that are not enums or bitfields are formatted
            // as decimal "d", so NumFormat still applies to them. Enums and bitfields instead use
            // their own formatting.
            if (format == null || format.Length <= 0)
            {
                TraceRecordElementFormattableConvertible e = arg as TraceRecordElementFormattableConvertible;
                if (e != null && e.Desc.Contents != TypeContents.Enum && e.Desc.Contents != TypeContents.Bitfield)
                {
                    return FormatDecimal("d", arg, formatProvider);
                }
                else
                {
                    // Plain Int32, Int64 and UInt32 values also follow NumFormat; other integer
                    // types such as Int16 take the IFormattable path below and are not affected by
                    // it.
                    if ((arg is Int32) || (arg is Int64) || (arg is UInt32))
                    {
                        return FormatDecimal("d", arg, formatProvider);
                    }
                    if (arg is IFormattable)
                    {
                        return (arg as IFormattable).ToString("", formatProvider);
                    }
                }

                // Fallback for arguments that are not IFormattable, and for enum or bitfield
                // elements that are not IFormattable either.
                return String.Format("{0}", arg);
            }

            // A format string is ignored for arguments that cannot take one; they print through
            // their own ToString.
            if (!(arg is IFormattable))
            {
                return arg.ToString();
            }

            // Dispatch uses only the first character, and the rest of the string is left to the
            // chosen method; only an uppercase 'H' means handle, so "h..." goes to FormatDefault.
            switch (format[0])
            {
                case 'D':
                case 'd':
                    return FormatDecimal(format, arg, formatProvider);
                case 'X':
                case 'x':
                    return FormatHexadecimal(format, arg, formatProvider);
                case 'H':
                    return FormatHandle(format, arg, formatProvider);
                default:
                    return FormatDefault(format, arg, formatProvider);
            }
        }


        #endregion

        /// <summary>
        /// For example, Format("{0:x4}", 26) calls ICustomFormatter.Format("x4", 26, this), which
        /// reaches FormatHexadecimal; under ForceDecimal this prints "00026" because x4 becomes d5.
        /// </summary>
        public string Format(string Fmt, params object[] Args)
        {
            return String.Format(this, Fmt, Args);
        }

        public TracePrintDump Dumper
        {
            get
            {
                return m_Dumper;
            }
        }

        /// <summary>
        /// Builds a new dumper with the given head, tail and row settings; later dumps use it, and
        /// the previous instance is no longer held here.
        /// </summary>
        public void SetDump(int head, int tail, int row)
        {
            m_Dumper = new TracePrintDump(this, head, tail, row);
        }

        /// <summary>
        /// Looks up the enum descriptor by Id, turns Value into its object, and renders that object
        /// with this printer as format provider; FormatMessageHead uses it to turn message ids into
        /// names.
        /// </summary>
        public string FormatEnum(Int32 Value, TracePrintGenerated.KerDefinesGeneratedTypes Id)
        {
            EnumDescriptor Desc = Main.Descriptors.GetEnumDesc(Id);
            IConvertible e = Desc.GetObject(Value) as IConvertible;
            return e.ToString(this);
        }

        /// <summary>
        /// Same path as FormatEnum, but uses the bitfield descriptor for the given Id.
        /// </summary>
        public string FormatBitfield(Int32 Value, TracePrintGenerated.KerDefinesGeneratedTypes Id)
        {
            BitfieldDescriptor Desc = Main.Descriptors.GetBitfieldDesc(Id);
            IConvertible e = Desc.GetObject(Value) as IConvertible;
            return e.ToString(this);
        }

        /// <summary>
        /// Three cases: with no Fmt the element prints through "{0}"; with Fmt but no Args the
        /// element is the only argument of Fmt.Format; with Args, T.GetFields supplies the values
        /// that fill the placeholders in order.
        /// </summary>
        public string FormatTypeElement(TraceRecordElementBaseType T, TracePrintFormatInfo Fmt)
        {
            if (Fmt == null)
                return Format("{0}", T);
            if (Fmt.Args == null)
                return Format(Fmt.Format, T);
            else
            {
                object[] Args = T.GetFields(Fmt.Args);
                return Format(Fmt.Format, Args);
            }
        }

        /// <summary>
        /// Order of fallbacks: an explicit TopFmt beats the descriptor's TopAttrFormatInfo, and if
        /// either exists its text becomes an attribute on the record's TopNode, not on Node. Fmt
        /// then falls back to the descriptor's FormatInfo, and the descriptor's Formater delegate
        /// writes the element into Node.
        /// </summary>
        private void FormatNodeType(TraceRecordPrintNode Node, TraceRecordElementBaseType E, TracePrintFormatInfo Fmt, TracePrintFormatInfo TopFmt)
        {
            if (TopFmt == null)
            {
                TopFmt = E.Desc.TopAttrFormatInfo;
            }
            if (TopFmt != null)
            {
                E.Parser.Record.TopNode.AddAtribute(this.FormatTypeElement(E, TopFmt));
            }
            if (Fmt == null)
            {
                Fmt = E.Desc.FormatInfo;
            }
            E.Desc.Formater(this, E, Node, Fmt);
        }

        /// <summary>
        /// Default formatter for KER_T_U8: the element's text goes into the node's contents, and
        /// when DumpData is present its hex dump lines are added as child nodes.
        /// </summary>
        public static void FormaterTypeDump(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            FormaterTypeSimple(Printer, T, Node, Fmt);
            TraceRecordElementDump TD = T as TraceRecordElementDump;
            if (TD != null && TD.DumpData != null)
            {
                Node.AddNodeRange(Printer.Dumper.Dump(TD.DumpData));
            }
        }

        /// <summary>
        /// Default formatter for KER_T_CHAR: the first line goes into the contents, and each
        /// additional line becomes a child node.
        /// </summary>
        public static void FormaterTypeString(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            FormaterTypeSimple(Printer, T, Node, Fmt);
            TraceRecordElementString TS = T as TraceRecordElementString;
            if (TS != null && TS.AdditionalLines.Length > 0)
            {
                Node.AddNodeRange(TS.AdditionalLines);
            }
        }

        /// <summary>
        /// Appends the formatted text to the existing node's Contents, so several simple elements
        /// can share one printed line.
        /// </summary>
        public static void FormaterTypeSimple(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            Node.Contents.Append(Printer.FormatTypeElement(T, Fmt));
        }

        public static void FormaterTypeDefault(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            Node.AddNode(Printer.Format("Type {0} Contents {1}", T.Desc.Id, T.Desc.Contents));
        }

        /// <summary>
        /// A typedef with one element is formatted in place with the same Fmt. With several
        /// elements, each goes into an index child numbered from 0, placed between OpenIndex and
        /// CloseIndex, and every element receives the same Fmt.
        /// </summary>
        public static void FormaterTypeTypedef(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            if (T.Elements.Count == 1)
            {
                TraceRecordElementBaseType E = T.Elements[0] as TraceRecordElementBaseType;
                Printer.FormatNodeType(Node, E, Fmt, null);
            }
            else
            {
                Node.OpenIndex(Printer);
                Int32 i = 0;
                foreach (TraceRecordElementBaseType E in T.Elements)
                {
                    TraceRecordPrintNode n = Node.AddIndexNode(i);
                    Printer.FormatNodeType(n, E, Fmt, null);
                    i++;
                }
                Node.CloseIndex();
            }
        }

        /// <summary>
        /// Holds the element whose first line is being rendered, so that formatting the same
        /// element again while it is already in progress can be detected.
        /// </summary>
        private TraceRecordElementBaseType FirstLineElement;

        /// <summary>
        /// Renders T into a new node with a null parent and returns only its Contents, so any child
        /// nodes the formatters add are discarded. The field is cleared once the text has been
        /// taken.
        /// </summary>
        public string FormatConstructedTypeFirstLine(TraceRecordElementBaseType T)
        {
            // Only detects a direct repeat of the same element, since a single reference is
            // stored.
            if (object.ReferenceEquals(T, FirstLineElement))
                throw new Exception("Cyclic format ");

            string First = string.Empty;
            FirstLineElement = T;
            TraceRecordPrintNode Node = new TraceRecordPrintNode(null);
            FormatNodeType(Node, T, null, null);
            First =  Node.Contents.ToString();
            FirstLineElement = null;
            return First;
        }

        /// <summary>
        /// A comma is added to the contents before each member. OpenMember receives the element
        /// when the member uses its descriptor's format, and null when memberFmt supplies its own
        /// Format string.
        /// </summary>
        private void FormatNodeConstructedTypeMember(TraceRecordPrintNode Node, TraceRecordElementBaseType M, ConstructedTypeTraceFormatInfo SF, int i)
        {
            TracePrintFormatInfo memberTopAttrFmt = SF.GetMemberTopAttrFmtInfo(i);
            TracePrintFormatInfo memberFmt = SF.GetMemberTraceFmtInfo(i);
            Node.AppendContentsComma();
            // A missing member format and a member format without a Format string behave the same
            // way: the descriptor's format is used.
            if (memberFmt == null)
            {
                Node.OpenMember(this, M);
                FormatNodeType(Node, M, null, memberTopAttrFmt);
                Node.CloseMember();
            }
            else
            {
                if (memberFmt.Format == null)
                {
                    Node.OpenMember(this, M);
                    FormatNodeType(Node, M, null, memberTopAttrFmt);
                    Node.CloseMember();
                }
                else
                {
                    Node.OpenMember(this, null);
                    FormatNodeType(Node, M, memberFmt, memberTopAttrFmt);
                    Node.CloseMember();
                }
            }
        }

        /// <summary>
        /// SingleLine keeps every member without an explicit format in Node itself, while any other
        /// mode gives each of them a new child node. A member with an explicit format is placed in
        /// the node that Node's indexer returns for memberFmt.Line.
        /// </summary>
        private void FormatNodeConstructedTypeAllMembers(TraceRecordPrintNode Node, TraceRecordElementBaseType T, ConstructedTypeTraceFormatInfo SF)
        {
            TraceRecordPrintNode CurNode = Node;
            for (int i = 0; i < T.Elements.Count; i++)
            {
                TraceRecordElementBaseType M = T.Elements[i] as TraceRecordElementBaseType;
                TracePrintFormatInfo memberFmt = SF.GetMemberTraceFmtInfo(i);
                if (memberFmt == null)
                {
                    if (SF.FormatMode == TracePrintTypeFormatMode.SingleLine)
                        CurNode = Node;
                    else
                        CurNode = Node.AddNode();
                    FormatNodeConstructedTypeMember(CurNode, M, SF, i);
                }
                else
                {
                    // A Line of -2 marks a member that is not printed at all.
                    if (memberFmt.Line == -2)
                    { /* nothing to do */ }
                    else
                    {
                        CurNode = Node[memberFmt.Line];
                        FormatNodeConstructedTypeMember(CurNode, M, SF, i);
                    }
                }
            }
        }

        private void FormatNodeConstructedTypeLines(TraceRecordPrintNode Node, TraceRecordElementBaseType T, ConstructedTypeTraceFormatInfo SF)
        {
            Int32 ilineShift = 0;
            foreach (TracePrintFormatInfo fmt in SF.LinesFormatInfo.Values)
            {
                Int32 realline = fmt.Line + ilineShift;
                FormaterTypeSimple(this, T, Node[realline], fmt);
                if (fmt != null && fmt.Args != null)
                {
                    object[] ObjArray =  T.GetFields(fmt.Args);
                    foreach (object obj in ObjArray)
                    {
                        TraceRecordElementString TS = obj as TraceRecordElementString;
                        if (TS != null && TS.AdditionalLines.Length > 0)
                        {
                            Node[realline].AddNodeRange(TS.AdditionalLines);
                            if (realline == 0)
                                ilineShift += TS.AdditionalLines.Length;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An explicit Fmt prints the struct as one line of text. Otherwise the constructed-type
        /// format info found by type id chooses the layout, and modes other than the four listed
        /// print nothing.
        /// </summary>
        public static void FormaterTypeStruct(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            if (Fmt != null)
            {
                FormaterTypeSimple(Printer, T, Node, Fmt);
            }
            else
            {
                ConstructedTypeTraceFormatInfo ConstSF = T.Parser.Descs.SearchConstructedTypeFormatInfo(T.Desc.Id);
                switch (ConstSF.FormatMode)
                {
                    
                    default:
                        break;
                    
                    
                    case TracePrintTypeFormatMode.Unknown:
                    case TracePrintTypeFormatMode.SingleLine:
                    case TracePrintTypeFormatMode.MultiLine:
                        Printer.FormatNodeConstructedTypeAllMembers(Node, T, ConstSF);
                        break;
                    case TracePrintTypeFormatMode.LineFormat:
                        Printer.FormatNodeConstructedTypeLines(Node, T, ConstSF);
                        break;
                }
            }
        }

        /// <summary>
        /// With no format, the selector prints through DefaultSelectorFmt. A format without Args is
        /// applied to the selector alone, and a format with Args is applied to the whole union so
        /// that GetFields can draw on its fields.
        /// </summary>
        private void FormatUnionSelector(TraceRecordPrintNode Node, TraceRecordElementUnion U, TracePrintFormatInfo Fmt)
        {
            if (Fmt == null)
            {
                Node.Contents.Append(FormatTypeElement(U.Selector, DefaultSelectorFmt));
            }
            else
            {
                if (Fmt.Args == null)
                {
                    Node.Contents.Append(FormatTypeElement(U.Selector, Fmt));
                }
                else
                {
                    Node.Contents.Append(FormatTypeElement(U, Fmt));
                }
            }
        }

        /// <summary>
        /// An explicit Fmt prints the union as one line, and an element that is not a union prints
        /// nothing. With no selector and a binary first element, the raw bytes are dumped.
        /// Otherwise format info is looked up by the selector's value and the type id, and the
        /// selected member's mode chooses the layout.
        /// </summary>
        public static void FormaterTypeUnion(TraceRecordPrinter Printer, TraceRecordElementBaseType T, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt)
        {
            if (Fmt != null)
            {
                FormaterTypeSimple(Printer, T, Node, Fmt);
            }
            else
            {
                TraceRecordElementUnion U = T as TraceRecordElementUnion;
                if (U == null)
                    return;
                UnionDescriptor UD = T.Parser.Descs.GetUnionDesc(T.Desc.Id);
                if (U.Selector == null)
                {
                    TraceRecordElementBinary B = T.Elements[0] as TraceRecordElementBinary;
                    if (B != null)
                    {
                        Node.AddNodeRange(Printer.Dumper.Dump(B.Data));
                        return;
                    }
                }
                ConstructedTypeTraceFormatInfo ConstSF = T.Parser.Descs.SearchConstructedTypeFormatInfo(U.Selector.ValueLong, T.Desc.Id);

                // With no selected member, only the selector (unless the descriptor suppresses it)
                // and a dump of a binary first element are printed.
                if (U.SelectedMember == null)
                {
                    if (!UD.SelectorNoPrint)
                    {
                        Printer.FormatUnionSelector(Node, U, UD.SelectorFormatInfo);
                    }
                    TraceRecordElementBinary B = T.Elements[0] as TraceRecordElementBinary;
                    if (B != null)
                    {
                        Node.AddNodeRange(Printer.Dumper.Dump(B.Data));
                    }
                    return;
                }
                switch (U.SelectedMember.FormatMode)
                {
                    
                    default:
                        break;
                    
                    case TracePrintTypeFormatMode.Unknown:
                    case TracePrintTypeFormatMode.SingleLine:
                    case TracePrintTypeFormatMode.MultiLine:
                        if (!UD.SelectorNoPrint)
                        {
                            Printer.FormatUnionSelector(Node, U, UD.SelectorFormatInfo);
                        }
                        Printer.FormatNodeConstructedTypeAllMembers(Node, T, ConstSF);
                        break;
                    // LineFormat layouts do not print the selector; any selector text must come
                    // from the line formats themselves.
                    case TracePrintTypeFormatMode.LineFormat:
                        Printer.FormatNodeConstructedTypeLines(Node, T, ConstSF);
                        break;
                }
            }
        }

        /// <summary>
        /// The type id is checked first, so KER_T_U8 and KER_T_CHAR get the dump and string
        /// formatters whatever their contents kind; every other id is mapped by Contents, and
        /// unknown kinds get FormaterTypeDefault.
        /// </summary>
        public static FormaterTypeDelegate GetDefaultFormaterTypeDelegate(CommonUtils.DefsGen.TypeContents Contents, TracePrintGenerated.KerDefinesGeneratedTypes Id)
        {
            switch (Id)
            {
                case TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_U8:
                    return new FormaterTypeDelegate(FormaterTypeDump);
                case TracePrintGenerated.KerDefinesGeneratedTypes.KER_T_CHAR:
                    return new FormaterTypeDelegate(FormaterTypeString);
                default:
                    switch (Contents)
                    {
                        case CommonUtils.DefsGen.TypeContents.Struct:
                            return new FormaterTypeDelegate(FormaterTypeStruct);
                        case CommonUtils.DefsGen.TypeContents.Union:
                            return new FormaterTypeDelegate(FormaterTypeUnion);
                        case CommonUtils.DefsGen.TypeContents.PrimitiveImplicitWidth:
                        case CommonUtils.DefsGen.TypeContents.PrimitiveExplicitWidth:
                        case CommonUtils.DefsGen.TypeContents.Pointer:
                        case CommonUtils.DefsGen.TypeContents.Enum:
                        case CommonUtils.DefsGen.TypeContents.Bitfield:
                            return new FormaterTypeDelegate(FormaterTypeSimple);
                        case CommonUtils.DefsGen.TypeContents.Typedef:
                            return new FormaterTypeDelegate(FormaterTypeTypedef);
                        default:
                            return new FormaterTypeDelegate(FormaterTypeDefault);
                    }
            }
        }

        /// <summary>
        /// Looks up the IE's descriptor by IEId and calls the descriptor's own Format delegate,
        /// which may be a default one from GetDefaultFormatIEDelegate.
        /// </summary>
        private void FormatIE(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            IEDescriptor Desc = IE.Parser.Descs[IE.IEId];
            Desc.Format(this, IE, Node);
        }

        /// <summary>
        /// Adds a child under ParentNode with the IE id as its head and returns that child, so that
        /// the body methods write into it rather than into the parent.
        /// </summary>
        public TraceRecordPrintNode FormatIEHead(TraceRecordElementIE IE, TraceRecordPrintNode ParentNode)
        {
            TraceRecordPrintNode Node = ParentNode.AddNode();
            Node.Head.Append(Format("{0}", IE.IEId));
            return Node;
        }


        /// <summary>
        /// Elements 0 and 1 are skipped, and the body starts at index 2; an IE with two or fewer
        /// elements has no body and adds nothing.
        /// </summary>
        public void FormatIEBodyRaw(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            if (IE.Elements.Count <= 2)
                return;
            TraceRecordElementBinary B = IE.Elements[2] as TraceRecordElementBinary;
            Node.AddNodeRange(Dumper.Dump(B.Data));
        }

        /// <summary>
        /// The first line is joined to the IE's contents, and each further line becomes a child
        /// node.
        /// </summary>
        public void FormatIEBodyString(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            if (IE.Elements.Count <= 2)
                return;
            TraceRecordElementMultiLineString sl = IE.Elements[2] as TraceRecordElementMultiLineString;
            if (sl != null && sl.Lines.Length > 0)
            {
                Node.Contents.Append(sl.Lines[0]);
                for (int i = 1; i < sl.Lines.Length; i++)
                {
                    Node.AddNode(sl.Lines[i]);
                }
            }
        }

        /// <summary>
        /// Each element from index 2 is itself an IE and is formatted recursively under this node,
        /// marked by an "Envelope" attribute.
        /// </summary>
        public void FormatIEBodyIes(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            Node.AddAtribute("Envelope");
            for (int i = 2; i < IE.Elements.Count; i++)
            {
                FormatIE(IE.Elements[i] as TraceRecordElementIE, Node);
            }
        }

        /// <summary>
        /// Each body element from index 2 is formatted into the same node with its descriptor's
        /// default formats.
        /// </summary>
        public void FormatIEBodyType(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            for (int i = 2; i < IE.Elements.Count; i++)
            {
                FormatNodeType(Node, IE.Elements[i] as TraceRecordElementBaseType, null, null);
            }
        }

        /// <summary>
        /// For unrecognised content types, only the IE id head is printed, with no body.
        /// </summary>
        public static void FormatIEDefault(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            Printer.FormatIEHead(IE, Node);
        }

        public static void FormatIERaw(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            // The body is written between an opening and closing bracket appended to the head
            // node's contents.
            TraceRecordPrintNode n = Printer.FormatIEHead(IE, Node);
            n.AppendContentsOpenBracket();
            Printer.FormatIEBodyRaw(IE, n);
            n.AppendContentsCloseBracket();
        }

        public static void FormatIEIes(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            TraceRecordPrintNode n = Printer.FormatIEHead(IE, Node);
            n.AppendContentsOpenBracket();
            Printer.FormatIEBodyIes(IE, n);
            n.AppendContentsCloseBracket();
        }

        public static void FormatIEType(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            TraceRecordPrintNode n = Printer.FormatIEHead(IE, Node);
            n.AppendContentsOpenBracket();
            Printer.FormatIEBodyType(IE, n);
            n.AppendContentsCloseBracket();
        }

        public static void FormatIEString(TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            TraceRecordPrintNode n = Printer.FormatIEHead(IE, Node);
            n.AppendContentsOpenBracket();
            Printer.FormatIEBodyString(IE, n);
            n.AppendContentsCloseBracket();
        }

        /// <summary>
        /// Maps an IE content type to the static formatter that prints it; unknown types print only
        /// the head.
        /// </summary>
        public static FormatIEDelegate GetDefaultFormatIEDelegate(CommonUtils.DefsGen.IEContentsType ContentsType)
        {
            switch (ContentsType)
            {
                case CommonUtils.DefsGen.IEContentsType.Raw:
                    return new FormatIEDelegate(FormatIERaw);
                case CommonUtils.DefsGen.IEContentsType.Type:
                    return new FormatIEDelegate(FormatIEType);
                case CommonUtils.DefsGen.IEContentsType.Ies:
                    return new FormatIEDelegate(FormatIEIes);
                case CommonUtils.DefsGen.IEContentsType.String:
                    return new FormatIEDelegate(FormatIEString);
                default:
                    return new FormatIEDelegate(FormatIEDefault);
            }
        }

        /// <summary>
        /// Uses the default formatter for the descriptor's ContentsType, whatever Format delegate
        /// the descriptor itself holds.
        /// </summary>
        public void InvokeDefaultIEFormater(TraceRecordElementIE IE, TraceRecordPrintNode Node)
        {
            FormatIEDelegate F = GetDefaultFormatIEDelegate(IE.Parser.Descs[IE.IEId].ContentsType);
            F(this, IE, Node);
        }

        /// <summary>
        /// Element 0 must be the message head. Its group descriptor supplies the enum for message
        /// names, and the source and destination handles are resolved by the record's core. For
        /// example, the head reads "Msg ( src -&gt; dst ) : name ".
        /// </summary>
        public void FormatMessageHead(TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementMessageHead Head = Parser.Elements[0] as TraceRecordElementMessageHead;
            MessGroupDescriptor Grp = Parser.Descs[Head.Group];
            string MsgName = FormatEnum(Head.MessId, Grp.IdEnum);
            Node.Head.Append(Format("Msg ( {1} -> {2} ) : {0} ", MsgName,
                Parser.Record.Core.GetHandleName(Head.Source,this),
                Parser.Record.Core.GetHandleName(Head.Dest,this)));
        }


        /// <summary>
        /// Appended after any partial output. The trace id and body size go into the head, and the
        /// print and parse exception messages each become a child node when present.
        /// </summary>
        public void FormatRecordException(TraceRecordParser Parser, TraceRecordPrintNode Node, System.Exception PrintException)
        {
            Node.Head.Append(Format(" !!!!!!!!!! EXCEPTION in TraceID:{0} (len {1}) !!!!!! " + "!!!! ", Parser.Record.Id, Parser.BodySize));
            if (PrintException != null)
                Node.AddNode(Format(" Print Exception : {0}", PrintException.Message));
            if (Parser.ParseException != null)
                Node.AddNode(Format(" Parse Exception : {0}", Parser.ParseException.Message));
        }

        /// <summary>
        /// The record id is cast to the trace id enum so that it prints by name, followed by the
        /// body length; a binary element 0 is hex dumped below.
        /// </summary>
        public static void FormatRecordBinary(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Head.Append(Printer.Format("{0} (len {1})", (TracePrintGenerated.KerDefinesTraceIds)Parser.Record.Id, Parser.BodySize));
            TraceRecordElementBinary B = Parser.Elements[0] as TraceRecordElementBinary;
            if (B != null)
            {
                Node.AddNodeRange(Printer.Dumper.Dump(B.Data));
            }
        }

        /// <summary>
        /// Unlike FormatIEBodyString, the first line goes into the head rather than the contents;
        /// the remaining lines become child nodes.
        /// </summary>
        public static void FormatRecordString(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            TraceRecordElementMultiLineString sl = Parser.Elements[0] as TraceRecordElementMultiLineString;
            if (sl != null && sl.Lines.Length > 0)
            {
                Node.Head.Append(sl.Lines[0]);
                for (int i = 1; i < sl.Lines.Length; i++)
                {
                    Node.AddNode(sl.Lines[i]);
                }
            }
        }
        /// <summary>
        /// After the message head, a binary element 1, if present, is hex dumped; records with only
        /// a head print just the head.
        /// </summary>
        public static void FormatRecordNonIeMessage(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Printer.FormatMessageHead(Parser, Node);
            if (Parser.Elements.Count > 1)
            {
                TraceRecordElementBinary B = Parser.Elements[1] as TraceRecordElementBinary;
                if (B != null)
                {
                    Node.AddNodeRange(Printer.Dumper.Dump(B.Data));
                }
            }
        }

        /// <summary>
        /// Every element from index 0 is treated as an IE, each adding its own child node.
        /// </summary>
        public static void FormatRecordIes(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Head.Append(Printer.Format("{0}", (TracePrintGenerated.KerDefinesTraceIds)Parser.Record.Id));
            for (int i = 0; i < Parser.Elements.Count; i++)
            {
                Printer.FormatIE(Parser.Elements[i] as TraceRecordElementIE, Node);
            }
        }

        /// <summary>
        /// Element 0 is the message head, so the IEs start at index 1.
        /// </summary>
        public static void FormatRecordMessage(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Printer.FormatMessageHead(Parser, Node);
            for (int i = 1; i < Parser.Elements.Count; i++)
            {
                Printer.FormatIE(Parser.Elements[i] as TraceRecordElementIE, Node);
            }
        }

        /// <summary>
        /// The record-level format from the trace id descriptor is applied to every element. With
        /// more than one element, each goes into an index child numbered from 0; a single element
        /// is formatted directly into Node.
        /// </summary>
        public static void FormatRecordType(TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node)
        {
            Node.Head.Append(Printer.Format("{0}", (TracePrintGenerated.KerDefinesTraceIds)Parser.Record.Id));
            TracePrintFormatInfo Fmt = Parser.Descs[(TracePrintGenerated.KerDefinesTraceIds)Parser.Record.Id].FormatInfo;
            bool index = false;
            if (Parser.Elements.Count > 1)
            {
                Node.OpenIndex(Printer);
                index = true;
            }
            for (int i = 0; i < Parser.Elements.Count; i++)
            {
                TraceRecordPrintNode n = Node;
                TraceRecordElementBaseType E = Parser.Elements[i] as TraceRecordElementBaseType;
                if (index)
                    n = Node.AddIndexNode(i);

                Printer.FormatNodeType(n, E, Fmt, null);
            }
            if (index)
                Node.CloseIndex();
        }

        /// <summary>
        /// Maps a record content type to its static formatter; unknown types fall back to a binary
        /// dump.
        /// </summary>
        public static FormatRecordDelegate GetDefaultFormatRecordDelegate(CommonUtils.DefsGen.TraceRecordContentsType Type)
        {
            switch (Type)
            {
                case CommonUtils.DefsGen.TraceRecordContentsType.Binary:
                    return new FormatRecordDelegate(FormatRecordBinary);
                case CommonUtils.DefsGen.TraceRecordContentsType.String:
                    return new FormatRecordDelegate(FormatRecordString);
                case CommonUtils.DefsGen.TraceRecordContentsType.Message:
                    return new FormatRecordDelegate(FormatRecordMessage);
                case CommonUtils.DefsGen.TraceRecordContentsType.NonIeMessage:
                    return new FormatRecordDelegate(FormatRecordNonIeMessage);
                case CommonUtils.DefsGen.TraceRecordContentsType.Type:
                    return new FormatRecordDelegate(FormatRecordType);
                case CommonUtils.DefsGen.TraceRecordContentsType.Ies:
                    return new FormatRecordDelegate(FormatRecordIes);
                default:
                    return new FormatRecordDelegate(FormatRecordBinary);
            }
        }

        #region Format Record
        /// <summary>
        /// Non-null only during FormatRecord or FormatAddress; FormatHandle reads it to resolve 'H'
        /// placeholders.
        /// </summary>
        public TraceRecord CurrentFormatedRecord { get { return m_CurrentFormatedRecord; } }
        private TraceRecord m_CurrentFormatedRecord = null;

        /// <summary>
        /// The descriptor's formatter writes into the record's TopNode. An exception it raises is
        /// caught, and that exception, or any earlier parse exception, is then reported in the same
        /// TopNode after the partial output.
        /// </summary>
        public void FormatRecord(TraceRecord Record)
        {
            TraceIdDescriptor Desc = Record.Parser.TraceIdDesc;
            System.Exception Exc = null;
            m_CurrentFormatedRecord = Record;
            try
            {
                Desc.Formater(this, Record.Parser, Record.TopNode);
            }
            catch (System.Exception ex)
            {
                Exc = ex;
            }
            if (Record.Parser.ParseException != null || Exc != null)
            {
                FormatRecordException(Record.Parser, Record.TopNode, Exc);
            }
            m_CurrentFormatedRecord = null;
        }

        #endregion

        /// <summary>
        /// Sets address mode so that x and d formats ignore NumFormat, and sets the record so that
        /// 'H' placeholders can resolve handles; both are cleared once the string is built.
        /// </summary>
        public string FormatAddress(TraceRecord Record, string Fmt, params object[] Args)
        {
            m_FormatAddress = true;
            m_CurrentFormatedRecord = Record;
            string retVal = String.Format(this, Fmt, Args);
            m_FormatAddress = false;
            m_CurrentFormatedRecord = null;
            return retVal;
        }


    }
}
