/*
 * Q.931 states with sparse values: 0–4, 6–12, 15, 17, 19, 22, 25, a block of H_ states at 32–37,
 * and 61–62. MAX at 63 sits one above RESTART and is not a member count, since many values in
 * between have no name.
 */
namespace TracePrintGenerated
{
    public enum DSS1IEL3_E_Q931_STATE
    {
        DISCONNECT_IND = 12,
        DISCONNECT_REQ = 11,
        RESTART = 62,
        H_RETRIEVE_IND = 37,
        H_RETRIEVE_REQ = 36,
        H_CALL_HELD = 35,
        H_HOLD_IND = 34,
        H_HOLD_REQ = 33,
        H_IDLE = 32,
        CALL_ABORT = 22,
        OVERLAP_RECEIVING = 25,
        RESUME_REQ = 17,
        SUSPEND_REQ = 15,
        INCOMMING_CALL_PROC = 9,
        CONNECT_REQ = 8,
        CALL_RECEIVED = 7,
        CALL_PRESENT = 6,
        CALL_DELIVERED = 4,
        OUTGOING_CALL_PROC = 3,
        OVERLAP_SENDING = 2,
        CALL_INITIATED = 1,
        MAX = 63,
        RESTART_REQ = 61,
        ACTIVE = 10,
        NULL = 0,
        RELEASE_REQ = 19,
    }
}
