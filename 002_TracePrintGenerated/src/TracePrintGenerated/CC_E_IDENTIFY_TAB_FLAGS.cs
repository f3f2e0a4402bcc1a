/*
 * A single flag bit, 0x2; bit 0x1 has no member.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_IDENTIFY_TAB_FLAGS
    {
	    CONSIDER_FW_USER = 0x00000002
    }
}
