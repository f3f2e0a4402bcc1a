/*
 * Flag bits 0x01 to 0x10, one per member, combined with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_FL
    {
        EXTERNAL = 0x00000001,
        ME_TRANSFER = 0x00000002,
        OCB = 0x00000004,
        MONITORING = 0x00000008,

        ROUTING = 0x00000010
    }
}
