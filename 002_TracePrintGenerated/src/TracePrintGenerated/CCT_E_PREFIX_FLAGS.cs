/*
 * Prefix flag bits; ASSIST_VISIBLE is the single bit 0x1.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CCT_E_PREFIX_FLAGS
    {
        ASSIST_VISIBLE = 0x00000001
    }
}
