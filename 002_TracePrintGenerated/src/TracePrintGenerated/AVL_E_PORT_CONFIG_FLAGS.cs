/*
 * Port dialing bits for pulse and DTMF, combined with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum AVL_E_PORT_CONFIG_FLAGS
    {
        PULSE_ENABLE = 0x00000001,
        DTMF_ENABLE = 0x00000002,
    }
}
