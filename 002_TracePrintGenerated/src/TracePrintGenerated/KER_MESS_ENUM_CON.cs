/*
 * Names message codes 0 to 27 with MAX at 28, one past the highest, and every value is set
 * explicitly.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CON
    {
        /// <summary>
        /// RESPAWN takes 0 and stands alone. From 1 on, several _REQ names are followed by a
        /// matching _CONF, as at 1 and 2, while others such as DESTROY_REQ at 6 have none.
        /// </summary>
        RESPAWN = 0,
        GET_IDENTITY_REQ = 1,
        GET_IDENTITY_CONF = 2,
        AUTHORIZE_REQ = 3,
        AUTHORIZE_CONF = 4,
        UNAUTHORIZED_IND = 5,
        DESTROY_REQ = 6,
        NET_GET_CFG_REQ = 7,
        NET_GET_CFG_CONF = 8,
        NET_SET_CFG_REQ = 9,
        NET_GET_ROUTES_REQ = 10,
        NET_GET_ROUTES_CONF = 11,
        NET_ADD_ROUTE_REQ = 12,
        NET_DELETE_ROUTE_REQ = 13,
        TIME_GET_INFO_REQ = 14,
        TIME_GET_INFO_CONF = 15,
        TIME_SET_INFO_REQ = 16,
        TIME_GET_TZ_LIST_REQ = 17,
        TIME_GET_TZ_LIST_CONF = 18,
        BRIDGES_GET_REQ = 19,
        BRIDGES_GET_CONF = 20,
        BRIDGES_OPEN_REQ = 21,
        BRIDGES_CLOSE_REQ = 22,
        SYS_REBOOT_REQ = 23,
        SYS_GET_CFG_REQ = 24,
        SYS_GET_CFG_CONF = 25,
        SYS_SET_CFG_REQ = 26,
        SYS_SET_CFG_CONF = 27,
        MAX = 28,
    }
}
