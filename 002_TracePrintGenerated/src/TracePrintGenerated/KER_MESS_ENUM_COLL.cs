/*
 * Names codes 0 to 14, with MAX at 15.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_COLL
    {
        TRANSACTION_DEFFER_REQ = 1,
        FEATURE_DB_LOAD_TABLE_REQ = 2,
        FEATURE_DB_LOAD_TABLE_CONF = 3,
        FEATURE_DB_LOAD_INDEX_REQ = 4,
        FEATURE_DB_LOAD_INDEX_CONF = 5,
        FEATURE_DB_NOTIFY_ENABLE_REQ = 6,
        FEATURE_DB_NOTIFY_DISABLE_REQ = 7,
        FEATURE_DB_NOTIFY_IND = 8,
        FEATURE_DB_SET_REQ = 9,
        FEATURE_DB_SET_CONF = 10,
        FEATURE_DB_GET_REQ = 11,
        FEATURE_DB_GET_CONF = 12,
        FEATURE_DB_SIZE_REQ = 13,
        FEATURE_DB_SIZE_CONF = 14,
        MAX = 15,
        /// <summary>
        /// This member is declared after MAX yet given 0, the lowest code. Because every value is
        /// explicit, its position changes neither its code nor MAX, which stays one past 14.
        /// </summary>
        DB_REGISTER = 0,
    }
}
