/*
 * Option bits from 0x001 to 0x100, declared out of bit order; each member is one distinct bit, so
 * values combine freely with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_ACDF
    {
        NEXT_CALL_REJECT = 0x00000001,
        NEXT_NO_ANSWER = 0x00000002,
        ASSIST_VISIBLE = 0x00000004,
	    AOC_ORDER_NUM = 0x00000008,
        FORCE_FACILITY = 0x00000080,
        IS_FORCE_CLIP = 0x00000040,
	    USE_CLIP = 0x00000020,
	    WAIT_OPERATOR = 0x00000010,
	    FORCE_REDIRECTING = 0x00000100,
    }
}
