/*
 * Port configuration bits, one per feature, combined with bitwise OR; for example, pulse plus DTMF
 * dialing gives 0x3.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum ASL_E_PORT_CONFIG_FLAGS
    {
        PULSE_ENABLE = 0x00000001,
        DTMF_ENABLE = 0x00000002,
        DIAL_CPT_CHECK = 0x00000004,
        CLEARING_CPT_CHECK = 0x00000008,
        DISC_TONE = 0x00000010
    }
}
