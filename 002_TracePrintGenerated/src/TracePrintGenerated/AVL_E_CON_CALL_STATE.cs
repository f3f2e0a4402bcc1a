/*
 * Call states of a connection, 0x00 to 0x10; CLEARING_OFF_HOOK (0x10) is declared before CLEARING
 * (0x0F), and MAX, 0x11, equals the seventeen members.
 */
namespace TracePrintGenerated
{
    public enum AVL_E_CON_CALL_STATE
    {
        NULL = 0x00,
        OUT_WAIT_CHANNEL = 0x01,
        OUT_RING_ON = 0x02,
        OUT_RINGING = 0x03,
        OUT_RING_OFF = 0x04,
        OUT_CONNECT = 0x05,
        IN_SETUP = 0x06,
        IN_OVERLAP = 0x07,
        IN_PROCEEDING = 0x08,
        IN_ALERTING = 0x09,
        ACTIVE = 0x0A,
        DISCONNECT_IND = 0x0B,
        DISCONNECT_IND_OFF_HOOK = 0x0C,
        DISCONNECT_REQ = 0x0D,
        RELEASE_REQ = 0x0E,
        CLEARING_OFF_HOOK = 0x10,
        CLEARING = 0x0F,

        MAX = 0x11
    }
}
