/*
 * Bits for comparing and changing behaviour, 0x01 to 0x20, combined with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_COMPLEX_FLAGS
    {
        CMP_ONLY_MASKED = 0x00000001,
        CMP_SUMMARY = 0x00000002,

        CHANGE_ONLY_MASKED = 0x00000004,
        CHANGE_SUMMARY = 0x00000008,

        INSERT_STATION_NAME = 0x00000010,
        SHOW_COMMENTS = 0x00000020,

    }
}
