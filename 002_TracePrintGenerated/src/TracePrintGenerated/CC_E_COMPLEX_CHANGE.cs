/*
 * Change bits for call fields, from 0x1 to 0x40000; FACILITY_FORMAT fills the bit 0x4 between the
 * called and calling groups, and every member is a distinct bit, so CALLED_FORMAT with
 * CALLING_FORMAT gives 0x9.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_COMPLEX_CHANGE
    {
        CALLED_FORMAT = 0x00000001,
        CALLED_SCHEME = 0x00000002,
        CALLING_FORMAT = 0x00000008,
        CALLING_SCHEME = 0x00000010,
        CALLING_ATTRS = 0x00000020,
        TEXT = 0x00000040,
        CALL_TYPE = 0x00000080,
        FACILITY = 0x00000100,
        REDIRECTING = 0x00000200,
        NEXT_NUMBERS = 0x00000400,
        CALLED_TONE = 0x00000800,
        PROGRESS_END = 0x00001000,
        FACILITY_SCHEME = 0x00002000,
        FACILITY_FORMAT = 0x00000004,
        REDIRECT_FORMAT = 0x00004000,
        REDIRECT_SCHEME = 0x00008000,

        QUEUE_FIRST = 0x00010000,
        NAME = 0x00020000,
	
        MARK_MONITOR = 0x00040000
    }
}
