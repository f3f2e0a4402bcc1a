/*
 * Names message codes 0 to 3, with MAX one past the last.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_AUX
    {
        DB_SUBSCRIBE_EVENT = 0,
        DB_GET_CONFIG_REQ = 1,
        DB_COLL_NOTIFY_REQ = 2,
        DB_COLL_NOTIFY_CONF = 3,
        MAX = 4,
    }
}
