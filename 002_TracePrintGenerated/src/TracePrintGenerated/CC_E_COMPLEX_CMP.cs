/*
 * Comparison bits: sixteen distinct bits fill 0x0001 to 0x8000, so any combination fits in 16
 * bits; for example, PORT with USER gives 0x00A0.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_COMPLEX_CMP
    {
        CALLED_SCHEME = 0x0001,
        CALLED_PREFIX = 0x0002,
        CALLING_SCHEME = 0x0004,
        CALLING_PREFIX = 0x0008,
        PORT_TYPE = 0x0010,
        PORT = 0x0020,
        GROUP = 0x0040,
        USER = 0x0080,
        STATION_TYPE = 0x0100,
        STATION = 0x0200,
        CALL_TYPE = 0x0400,
        TEXT = 0x0800,
        FACILITY_SCHEME = 0x1000,
        FACILITY_PREFIX = 0x2000,
        REDIRECT_SCHEME = 0x4000,
        REDIRECT_PREFIX = 0x8000
    }
}
