/*
 * Option bits from 0x001 to 0x800, one distinct bit each, declared out of bit order; for example,
 * NEXT_TARGET_BUSY with NEXT_NO_ANSWER gives 0x5.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_BF
    {
        NEXT_TARGET_BUSY = 0x00000001,
        NEXT_CALL_REJECT = 0x00000002,
        NEXT_NO_ANSWER = 0x00000004,
	    ASSIST_VISIBLE = 0x00000010,
	    AOC_ORDER_NUM = 0x00000200,
        FORCE_FACILITY = 0x00000040,
	    USE_CLIP = 0x00000008,
        IS_FORCE_CLIP = 0x00000400,
	    QUEUE = 0x00000800,
        FORCE_REDIRECTING = 0x00000080,

	    NA_LAST_REMAIN = 0x00000020,
        REPEAT = 0x00000100
    }
}
