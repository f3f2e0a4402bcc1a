/*
 * Names message codes 0 to 5, and MAX at 6 is one past the highest.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_BIO
    {
        DB_SUBSCRIBE_EVENT = 0,
        DB_GET_CONFIG_REQ = 1,
        DB_IN_STATE_IND = 2,
        DB_OUT_STATE_IND = 3,
        DB_COLL_NOTIFY_REQ = 4,
        DB_COLL_NOTIFY_CONF = 5,
        MAX = 6,
    }
}
