/*
 * Status codes 0 to 9 without gaps, with OK as 0 and therefore the default. MAX is 10, one past
 * INVALID_DB_FIELD.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_STATUS {
        OK = 0,
        NOT_ALLOWED_HERE = 2,
        MAX = 10,
        INVALID_DB_FIELD = 9,
        INVALID_DIRECTION = 8,
        UNAUTHORIZED_SESSION = 7,
        UNBOUND_STREAM = 6,
        NEIGHBOUR_IS_UNREADY = 5,
        ALREADY_IN_PROGRESS = 4,
        ALREADY_BOUND = 3,
        NOT_IMPLEMENTED = 1,
    }
}
