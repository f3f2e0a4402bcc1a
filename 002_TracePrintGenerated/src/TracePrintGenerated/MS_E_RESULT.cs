/*
 * Result codes 0 to 8 with no gaps, declared in mixed order, with SENDED as 0. MAX is 9, one past
 * DESTINATION_UNKNOWN.
 */
namespace TracePrintGenerated {
    public enum MS_E_RESULT {
        POSTPONED = 7,
        TRY = 6,
        TRY_AGAIN_LATER = 2,
        USER_CANCELED = 1,
        SENDED = 0,
        DESTINATION_UNKNOWN = 8,
        DESTINATION_INVALID = 3,
        MAX = 9,
        PROCEEDING = 5,
        DISABLED = 4,
    }
}
