/*
 * Enumerations that classify trace print formatting, type definitions, information-element
 * contents and trace record contents; each begins with Unknown, so zero and the default value mean
 * Unknown.
 */
using System.Reflection;

namespace CommonUtils.DefsGen
{
    public enum TracePrintTypeFormatMode { Unknown, SingleLine, MultiLine, LineFormat }
    public enum TypeContents { Unknown, Constant, Pointer, Typedef, PrimitiveExplicitWidth, PrimitiveImplicitWidth, Enum, Bitfield, Union, Struct }
    public enum IEContentsType { Unknown, Void, Raw, Ies, Type, String }

    public enum TraceRecordContentsType { Unknown, Binary, String, Type, Ies, Message, NonIeMessage }
}
