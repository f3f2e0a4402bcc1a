/*
 * Names codes 0 to 23 with MAX at 24, one past the highest. Every member except MAX carries the
 * CORNET_ prefix.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CORNET
    {
        /// <summary>
        /// The CORNET_DB_ names at 0, 1, 4 and 5 share both names, once the prefix is dropped, and
        /// codes with the DB_ members of KER_MESS_ENUM_BIO. The entries at 2 and 3 differ from that
        /// enum.
        /// </summary>
        CORNET_DB_SUBSCRIBE_EVENT = 0,
        CORNET_DB_GET_CONFIG_REQ = 1,
        CORNET_DB_SET_TERMINAL_INFO_IND = 2,
        CORNET_DB_CLEAR_TERMINAL_INFO_IND = 3,
        CORNET_DB_COLL_NOTIFY_REQ = 4,
        CORNET_DB_COLL_NOTIFY_CONF = 5,
        CORNET_LOGIN_IND = 6,
        CORNET_LOGOUT_IND = 7,
        CORNET_ACTIVATE_IND = 8,
        CORNET_ACTIVATE_REQ = 9,
        CORNET_DEACTIVATE_IND = 10,
        CORNET_DEACTIVATE_REQ = 11,
        CORNET_DATA_IND = 12,
        CORNET_DATA_REQ = 13,
        CORNET_ACTIVATE_TIMER_IND = 14,
        CORNET_INFO_TIMER_IND = 15,
        CORNET_DTMF_TIMER_IND = 16,
        CORNET_LIVE_TIMER_IND = 17,
        CORNET_PH_DEACTIVATE_ENABLE_IND = 18,
        CORNET_PH_SET_RUN_ERROR_IND = 19,
        CORNET_PH_CLEAR_RUN_ERROR_IND = 20,
        CORNET_PH_DEACTIVATE_ENABLE_RESP = 21,
        CORNET_HL_ACTIVITY_BEGIN = 22,
        CORNET_HL_ACTIVITY_END = 23,
        MAX = 24,
    }
}
