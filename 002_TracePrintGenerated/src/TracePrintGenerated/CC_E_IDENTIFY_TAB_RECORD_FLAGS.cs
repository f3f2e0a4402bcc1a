/*
 * Flag bits 0x2 and 0x4; bit 0x1 has no member.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_IDENTIFY_TAB_RECORD_FLAGS
    {
        DISABLE_FACILITY = 0x00000004,
        DISABLE_REDIRECTING = 0x00000002
    }
}
