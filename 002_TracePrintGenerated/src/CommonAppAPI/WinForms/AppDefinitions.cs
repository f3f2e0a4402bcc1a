/*
 * Defines enums for app components, where data is saved, and which component view is shown; All
 * combines the bit values.
 */
using System;

namespace CommonAppAPI.WinForms
{
    public enum AppComponent
    {
        None = 0x00,
        Database = 0x01,
        Trace = 0x02,
        Statistics = 0x04,
        All = Database | Trace | Statistics
    }

    [Flags]
    public enum AppSaveDataType
    {
        None = 0x01,
        Local = 0x02,
        Remote = 0x04,

        /// <summary>
        /// All equals 0x06, so it does not contain None's bit 0x01.
        /// </summary>
        All = Local | Remote
    };

    public enum AppVisibleComponent
    {
        None,
        App,
        TraceViewer,
        TraceAnalyzer,
        Database,
        Statistics
    };
}
