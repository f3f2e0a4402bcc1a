/*
 * Declares two format enums whose first members, None and DontChange, are their defaults, and
 * ITraceRecordElementOwner, which exposes an element list, a parser and two settable flags.
 */
using System.Collections.Generic;
using Wrapper.Trace;


namespace Wrapper.Trace {
  public enum TracePrintTimeFormat {
    None,
    TimeFromStart,
    DayTime,
    DateDayTime,
    Counter,
  }

  public enum TraceNumFormat {
    DontChange,
    ForceHex,
    ForceDecimal
  }

}

namespace Wrapper.TracePrint {

  public interface ITraceRecordElementOwner {
    List<TraceRecordElementBase> Elements { get; }
    TraceRecordParser Parser { get; }
    bool ContainsUnion { get; set; }

    bool ContainsOffsetPointer { get; set; }
  }

}
