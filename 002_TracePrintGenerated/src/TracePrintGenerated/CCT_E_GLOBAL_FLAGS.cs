/*
 * Global option bits from 0x001 to 0x100, one bit each, combined with bitwise OR; for example,
 * LOCAL_POSSIBLE plus ME_SWITCH gives 0x3.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CCT_E_GLOBAL_FLAGS
    {
        LOCAL_POSSIBLE = 0x00000001,
        ME_SWITCH = 0x00000002,
        NORMALIZE_CLIPS = 0x00000004,
	    UNSELECTED_AS_MISSED = 0x00000008,
	    PB_TELNUMS_GEN_USERS = 0x00000010,
        CTI_ADD_PREFIX = 0x00000020,
	    CTI_ADD_PREFIX_ASSIST = 0x00000040,
	    AOC_SIMPLE_ACCOUNT = 0x00000080, 
        DISABLE_CALLS = 0x00000100
    }
}
