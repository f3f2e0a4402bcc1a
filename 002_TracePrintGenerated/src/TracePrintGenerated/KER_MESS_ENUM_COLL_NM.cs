/*
 * Names codes 0 to 7 with MAX at 8. DB_REGISTER_REQ here is 0, the same value DB_REGISTER has in
 * KER_MESS_ENUM_COLL.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_COLL_NM
    {
        DB_REGISTER_REQ = 0,
        DB_REGISTER_CONF = 1,
        DB_NOTIFY_UPDATE_IND = 2,
        DB_NOTIFY_DELETE_IND = 3,
        DB_NOTIFY_PARAM_UPDATE_IND = 4,
        DB_NOTIFY_LICENCE_UPDATE_IND = 5,
        NOTIFY_DWELL_TIMEOUT_IND = 6,
        NOTIFY_ITEM_DEGLITCH_TIMEOUT_IND = 7,
        MAX = 8,
    }
}
