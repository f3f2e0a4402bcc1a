/*
 * Names codes 0 to 10 with MAX at 11. CCR_ROUTE_REQ and CCR_ROUTE_FW_REQ, at 3 and 4, are followed
 * by CCR_ROUTE_CONF and CCR_ROUTE_NOT_ENOUGHT_CONF at 5 and 6.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CCR
    {
        CCR_PORT_IN_CALL_CHECK_REQ = 0,
        CCR_PORT_IN_CALL_ACCEPT_CONF = 1,
        CCR_PORT_IN_CALL_DENY_CONF = 2,
        CCR_ROUTE_REQ = 3,
        CCR_ROUTE_FW_REQ = 4,
        CCR_ROUTE_CONF = 5,
        CCR_ROUTE_NOT_ENOUGHT_CONF = 6,
        CCR_ROUTE_IND = 7,
        CCR_ALERT_IND = 8,
        CCR_CONNECT_IND = 9,
        CCR_DISCONNECT_IND = 10,
        MAX = 11,
    }
}
