/*
 * Record flag bits 0x01 to 0x10 for restart, delete and use, combined with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_ACR_RECORD_FLAGS
    {
        CALL_RESTART = 0x00000001,
        CALL_DELETE = 0x00000002,
	    USED_ACTIVE = 0x00000004,
	    MSG_RESTART = 0x00000008,
	    MSG_DELETE = 0x00000010
    }
}
