/*
 * Names the 58 message codes 0 to 57 of the largest set here, with MAX at 58, one past the last.
 * Every value is written out, so inserting a name in the middle does not shift later codes. MAX
 * has to be raised by hand when a code is added at the end.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CC
    {
        CC_CHECK_IN_CALL_REQ = 0,
        CC_IN_CALL_REJECT_IND = 1,
        CC_IN_CALL_DISCONNECT_IND = 2,
        CC_IN_CALL_GET_SETUP_INFO_IND = 3,
        CC_IN_CALL_SETUP_INFO_REQ = 4,
        CC_IN_CALL_OVERLAP_SENDING_IND = 5,
        CC_INFO_IND = 6,
        CC_ACTIVE_INFO_IND = 7,
        CC_DESTINATION_IND = 8,
        CC_DESTINATION_RESP = 9,
        CC_NEXT_DESTINATION_IND = 10,
        CC_PROGRESS_IND = 11,
        CC_DESTINATION_ALERTING_REQ = 12,
        CC_DESTINATION_ACTIVATED_REQ = 13,
        CC_DESTINATION_CLEARED_REQ = 14,
        CC_GET_CFU_DESTINATION_REQ = 15,
        CC_GET_CFU_DESTINATION_CONF = 16,
        CC_GET_CFNA_DESTINATION_REQ = 17,
        CC_GET_CFNA_DESTINATION_CONF = 18,
        CC_GET_CFEC_DESTINATION_REQ = 19,
        CC_GET_CFEC_DESTINATION_CONF = 20,
        CC_GET_CT_DESTINATION_REQ = 21,
        CC_GET_CT_DESTINATION_CONF = 22,
        /// <summary>
        /// Several queue operations come as _REQ, _CONF and _REJECT_CONF names on consecutive
        /// codes, such as 23 to 25 for CC_CHANGE_QUEUE_ORDER, while CC_PROCEED_QUEUED adds a
        /// _FORCE_REQ and so takes 26 to 29.
        /// </summary>
        CC_CHANGE_QUEUE_ORDER_REQ = 23,
        CC_CHANGE_QUEUE_ORDER_CONF = 24,
        CC_CHANGE_QUEUE_ORDER_REJECT_CONF = 25,
        CC_PROCEED_QUEUED_REQ = 26,
        CC_PROCEED_QUEUED_FORCE_REQ = 27,
        CC_PROCEED_QUEUED_CONF = 28,
        CC_PROCEED_QUEUED_REJECT_CONF = 29,
        CC_CANCEL_QUEUED_REQ = 30,
        CC_CANCEL_QUEUED_CONF = 31,
        CC_CANCEL_QUEUED_REJECT_CONF = 32,
        CC_QUEUE_HOOK_USER_REQ = 33,
        CC_QUEUE_UNHOOK_USER_REQ = 34,
        CC_QUEUE_INFO_IND = 35,
        CC_BACK_TO_QUEUE_REQ = 36,
        CC_BACK_TO_QUEUE_CONF = 37,
        CC_MSG_ROUTE_REQ = 38,
        CC_MSG_ROUTE_CONF = 39,
        CC_NOTIFY_IND = 40,
        CC_ALERT_TONES_IND = 41,
        CC_QUEUE_TONE_IND = 42,
        CC_EMERGENCY_MODE_IND = 43,
        CC_CONNECTOR_LOGIN_IND = 44,
        CC_CONNECTOR_LOGOUT_IND = 45,
        CC_RESERVE_USER_IND = 46,
        /// <summary>
        /// From 47 the CC_ACD_ names follow the same three-code pattern, except
        /// CC_ACD_CANCEL_RESERVATION, which has no _REJECT_CONF entry and takes only 50 and 51.
        /// </summary>
        CC_ACD_RESERVE_USER_REQ = 47,
        CC_ACD_RESERVE_USER_CONF = 48,
        CC_ACD_RESERVE_USER_REJECT_CONF = 49,
        CC_ACD_CANCEL_RESERVATION_REQ = 50,
        CC_ACD_CANCEL_RESERVATION_CONF = 51,
        CC_ACD_START_TRYING_REQ = 52,
        CC_ACD_START_TRYING_CONF = 53,
        CC_ACD_START_TRYING_REJECT_CONF = 54,
        CC_ACD_STOP_TRYING_REQ = 55,
        CC_ACD_STOP_TRYING_CONF = 56,
        CC_ACD_STOP_TRYING_REJECT_CONF = 57,
        MAX = 58,
    }
}
