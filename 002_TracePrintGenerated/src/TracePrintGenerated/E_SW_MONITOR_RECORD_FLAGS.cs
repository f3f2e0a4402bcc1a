/*
 * Monitor record flag set with a single bit, INCOMING at 1; zero means no flag is set.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public  enum E_SW_MONITOR_RECORD_FLAGS
    {
        INCOMING = 1
    }
}
