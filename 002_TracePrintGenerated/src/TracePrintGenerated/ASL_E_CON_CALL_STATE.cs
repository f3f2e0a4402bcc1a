/*
 * Call states of a connection: NULL, outgoing states 1 to 8, incoming states 9 to 19, then active,
 * clearing and reject states up to 27; the values are contiguous, so MAX, 28, equals the number of
 * states.
 */
namespace TracePrintGenerated
{
    public enum ASL_E_CON_CALL_STATE
    {
        NULL = 0,
        OUT_WAIT_CHANNEL = 1,
        OUT_OFF_HOOK = 2,
        OUT_WAIT_DIAL_TONE = 3,
        OUT_WAIT_DIAL_RES = 4,
        OUT_DIAL_IDLE = 5,
        OUT_DIALING = 6,
        OUT_DIALING_END = 7,
        OUT_CONNECT = 8,
        IN_FIRST_RING = 9,
        IN_CLIP_RECEIVE = 10,
        IN_RING_PAUSE = 11,
        IN_RING = 12,
        IN_INFO_RECEIVE = 13,
        IN_WAIT_CHANNEL = 14,
        IN_OFF_HOOK = 15,
        IN_WAIT_POLARITY = 16,
        IN_HOLD_SETUP = 17,
        IN_HOLD_OVERLAP_SENDING = 18,
        IN_HOLD_PROCEEDING = 19,
        ACTIVE = 20,
        ACTIVE_CLEARING = 21,
        DISCONNECT_IND = 22,
        REJECT_OFF_HOOK = 23,
        REJECT_TIMING = 24,
        REJECT_WAIT_RING_OFF = 25,
        CLEARING_ON_HOOK = 26,
        CLEARING = 27,

        MAX = 28
    }
}
