/*
 * Rack flag set with a single bit, MONITOR_WAVE_RECORD at 1.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_NS_RACK_FLAGS
    {
        MONITOR_WAVE_RECORD = 1,
    }
}
