/*
 * Three flag sets for port parameters, covering general options, overlap dialing and tone
 * handling; each member is one bit, and members combine with bitwise OR.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_PORT_PARAMS_FLAGS
    {
        TERM_ENABLE_UNKNOWN = 0x00000001,
        CALL_ENABLE_NO_STATION = 0x00000002,
        PORT_IS_INTERNAL = 0x00000004,
        PORT_IS_ACCOUNTED = 0x00000008,
        INSERT_STATION_NAME = 0x00000010,

        /// <summary>
        /// Sits at 0x100, leaving the bits 0x20 to 0x80 without a member.
        /// </summary>
        PORT_GENERATED_NAME = 0x00000100
    }

    [Flags]
    public enum CC_E_PORT_PARAMS_FLAGS_OVERLAP
    {
        SENDING_ENABLED = 0x00000001,
        RECEIVING_ENABLED = 0x00000002,
        DIALING = 0x00000004,
    }

    [Flags]
    public enum CC_E_PORT_PARAMS_FLAGS_TONE
    {
        RESET_ALERT = 1,
        RESET_CONNECT = 2,
        RESET_DISCONNECT = 4,
        REQUEST_DIAL = 8,
        REQUEST_ALERT = 16,
        REQUEST_CONGESTION = 32
    }
}
