/*
 * Four single-bit flags; CLR_LOCKS plus FIRST_NET makes 0x9.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum GSM_E_LOCK_LIC_MASK
    {
        CLR_LOCKS = 0x1,
        LOCK_MNG = 0x2,
        FIRST_SIM = 0x4,
        FIRST_NET = 0x8
    }
}
