/*
 * Names codes 0 to 16 with MAX at 17. Apart from MAX, every name ends in _REQ except
 * ACTIVITY_CONF, CHILD_OPEN_RESP and RX_DATA_RESP.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_PVD
    {
        OPEN_REQ = 0,
        CLOSE_REQ = 1,
        ENABLE_REQ = 2,
        DISABLE_REQ = 3,
        ACTIVITY_REQ = 4,
        ACTIVITY_CONF = 5,
        LL_ATTACH_REQ = 6,
        LL_DETACH_REQ = 7,
        SET_STATE_REQ = 8,
        CHILD_OPEN_REQ = 9,
        CHILD_OPEN_RESP = 10,
        ACTIVATE_REQ = 11,
        DEACTIVATE_REQ = 12,
        CONTROL_REQ = 13,
        TX_FLUSH_REQ = 14,
        TX_DATA_REQ = 15,
        RX_DATA_RESP = 16,
        MAX = 17,
    }
}
