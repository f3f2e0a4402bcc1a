/*
 * Declares trace-related contracts and enums: address comparison, analyzer setup, and values for
 * trace mode, number format, header type and time format.
 */
namespace Wrapper {
    internal interface ITraceAddressComparer {
        bool Compare(TraceAddress x);
    }

    internal interface ITraceAnalyzerSettings {
        void Init();

        void SetTraceAnalyzerMode();
    }

    public enum PbxTrace {

        Never = 0,

        Whole = 1,

        New = 2,
    }

    /// <summary>
    /// Values 1, 2 and 4 are distinct bits, unlike the consecutive values of the other enums here.
    /// </summary>
    public enum TraceAnalyzerMode {

        OnTheFly = 1,

        Once = 2,

        FromFile = 4,
    }

    public enum TraceExternalNumFormat {

        DontChange = 0,

        ForceHex = 1,

        ForceDecimal = 2,
    }

    public enum TraceHeaderType {

        Body = 0,

        Time = 1,

        RecordType = 2,

        Address = 3,
    }

    public enum TraceRecordTimeType {

        None = 0,

        TimeFromStart = 1,

        DayTime = 2,

        DateDayTime = 3,

        Counter = 4,
    }
}
