/*
 * Bit flags for port handling; values combine with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum APIPSCOMMON_E_PORT_FLAG
    {
        CP_ON_HOOK_REQ_HANDLED = 0x00000001,
        PEER_CHANNEL_ACK_HANDLED = 0x00000002
    }
}
