/*
 * Flag bits OVERUSING_DISABLED 0x1 and LOGIN_DISABLED 0x2.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_BRF
    {
        OVERUSING_DISABLED = 0x00000001,
        LOGIN_DISABLED = 0x00000002
    }
}
