/*
 * Declares a registrar interface and three formatting delegates that each take a
 * TraceRecordPrinter and a TraceRecordPrintNode, plus either an element type with format info, a
 * parser or an IE.
 */
using System;
using Wrapper.Trace;

namespace Wrapper.TracePrint {
  public interface ITracePrintRegistrar {
    void Registrar ( TracePrintRegistrar R );
  }





  public delegate void FormaterTypeDelegate ( TraceRecordPrinter Printer, TraceRecordElementBaseType Type, TraceRecordPrintNode Node, TracePrintFormatInfo Fmt );









  public delegate void FormatRecordDelegate ( TraceRecordPrinter Printer, TraceRecordParser Parser, TraceRecordPrintNode Node );
  public delegate void FormatIEDelegate ( TraceRecordPrinter Printer, TraceRecordElementIE IE, TraceRecordPrintNode Node );





}
