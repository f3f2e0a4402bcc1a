/*
 * A single flag bit, NOT_ENUMERATED; zero means no flag is set.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CCT_E_CAUSE_OBJECT_FLAGS
    {
        NOT_ENUMERATED = 0x00000001
    }
}
