/*
 * Defines a row type for per-line union trace formatting, keyed by union id, selector type and
 * selector value and carrying a line number, format and arguments; the table it declares is empty.
 */
using System;
using System.ComponentModel.Design;
namespace TracePrintGenerated
{
    public struct UnionTraceFormatingLineDescriptor
    {
        public KerDefinesGeneratedTypes UnionTypeId;
        public String TraceFormat;
        public String TraceArgs;
        public Int32 TraceLine;
        public KerDefinesGeneratedTypes SelectorType;
        public String SelectorValue;

        /// <summary>
        /// The arguments come in a different order from the fields: selector type and value first,
        /// then line, then format and arguments.
        /// </summary>
        public UnionTraceFormatingLineDescriptor
        (
             KerDefinesGeneratedTypes a_UnionTypeId,
             KerDefinesGeneratedTypes a_SelectorType,
             String a_SelectorValue,
             Int32 a_TraceLine,
             String a_TraceFormat,
             String a_TraceArgs
        ) 
        {
            UnionTypeId = a_UnionTypeId;
            TraceFormat = a_TraceFormat;
            TraceArgs = a_TraceArgs;
            TraceLine = a_TraceLine;
            SelectorType = a_SelectorType;
            SelectorValue = a_SelectorValue;
        }

        public const Int32 MembersCounter = 0;
        /// <summary>
        /// Zero rows, so Desc is an empty array rather than null, and any search of it finds
        /// nothing.
        /// </summary>
        public static ValueType[] Desc = new ValueType[MembersCounter]{};
    }
}
