/*
 * Result codes 0 to 3, with OK as 0; MAX is 4, one past DB_ERR.
 */
namespace TracePrintGenerated {
    public enum MSGBRCMNG_E_DB_INVOKE_RESULT {
        OK = 0,
        MAX = 4,
        DB_ERR = 3,
        NO_RIGHTS = 2,
        UNKNOWN_CMD = 1,
    }
}
