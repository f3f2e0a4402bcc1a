/*
 * Call states of a connection, valued 0 through 18 with each value used once, so MAX at 19 equals
 * the number of real states. The members are not listed in numeric order, but every value is
 * explicit, so reordering the lines changes nothing.
 */
namespace TracePrintGenerated
{
    public enum DSS1IEL3_E_CON_CP_CALL_STATE
    {
        DISCONNECT_IND = 16,
        DISCONNECT_REQ = 15,
        IN_PROCEEDING = 11,
        IN_OVERLAP = 10,
        IN_WAIT_CHANNEL = 7,
        OUT_CONNECT = 6,
        OUT_ALERTING = 5,
        OUT_WAIT_CHANNEL = 1,
        CLEARING = 18,
        CLEARING_WAIT_Q931_CONS = 17,
        IN_SETUP_IND = 9,
        IN_WAIT_CHANNEL_DISCONNECT = 8,
        OUT_PROCEEDING = 4,
        OUT_OVERLAP = 3,
        OUT_SETUP_REQ = 2,
        MAX = 19,
        ACTIVE = 14,
        IN_CONNECT = 13,
        IN_ALERTING = 12,
        NULL = 0,
    }
}
