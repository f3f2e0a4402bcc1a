/*
 * Names message codes 0 to 37 with MAX at 38, each written out explicitly so codes stay fixed
 * whatever order the lines appear in.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CCD
    {
        CCD_PORT_CREATE_REQ = 0,
        CCD_PORT_CREATE_CONF = 1,
        CCD_PORT_LOGIN_REQ = 2,
        CCD_PORT_LOGIN_CONF = 3,
        CCD_PORT_LOGOUT_REQ = 4,
        CCD_PORT_USED_IND = 5,
        CCD_PORT_UNUSED_IND = 6,
        CCD_PORT_CAC_IND = 7,
        CCD_GLOBAL_DATA_REQ = 8,
        CCD_GLOBAL_DATA_IND = 9,
        CCD_GET_IDENTIFY_NUM_REQ = 10,
        /// <summary>
        /// At 11 this sits between CCD_GET_IDENTIFY_NUM_REQ at 10 and CCD_GET_IDENTIFY_NUM_CONF at
        /// 12, so that request and its _CONF are not adjacent.
        /// </summary>
        CCD_GET_NO_OPONENT_IDENTIFY_REQ = 11,
        CCD_GET_IDENTIFY_NUM_CONF = 12,
        CCD_GET_QUEUE_IDENTIFY_NUM_REQ = 13,
        CCD_GET_QUEUE_IDENTIFY_NUM_CONF = 14,
        CCD_UPDATE_LICENCE_REQ = 15,
        CCD_TRIAL_LICENCE_REQ = 16,
        CCD_LICENCE_OK_CONF = 17,
        CCD_LICENCE_EXPIRED_CONF = 18,
        CCD_UPDATE_PROFILE_TIME_REQ = 19,
        CCD_PROFILE_TIME_INIT_REQ = 20,
        CCD_GET_USER_STATUS_REQ = 21,
        CCD_USER_STATUS_IND = 22,
        CCD_AC_SAVE_REQ = 23,
        CCD_AC_USED_REQ = 24,
        CCD_AC_DEL_OLD_REQ = 25,
        CCD_IN_MSG_CHECK_REQ = 26,
        CCD_IN_MSG_ACCEPT_CONF = 27,
        CCD_IN_MSG_DENY_CONF = 28,
        CCD_GET_CONNECTOR_REQ = 29,
        CCD_GET_CONNECTOR_IND = 30,
        CCD_CONNECTOR_CACHE_IND = 31,
        CCD_GET_RESERVE_USER_PROP_REQ = 32,
        CCD_GET_RESERVE_USER_PROP_CONF = 33,
        CCD_ACD_GROUPS_CHANGED_IND = 34,
        CCD_ACD_RECORDS_CHANGED_IND = 35,
        /// <summary>
        /// This pair at 36 and 37 ends the range, so a new code would take 38 and MAX would have to
        /// move to 39.
        /// </summary>
        CCD_ACD_ITEM_TIMEOUT_REQ = 36,
        CCD_ACD_ITEM_TIMEOUT_CONF = 37,
        MAX = 38,
    }
}
