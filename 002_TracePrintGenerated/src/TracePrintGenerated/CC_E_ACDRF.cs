/*
 * Flag bits DEFAULT 0x1 and ACTIVE 0x2; both set together give 0x3.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_ACDRF
    {
        DEFAULT = 0x00000001,
        ACTIVE = 0x00000002
    }
}
