/*
 * Status codes 0 to 9, with OK as 0 and ERROR as 1, declared in mixed order. MAX is 10, one past
 * QUIT_FAILURE.
 */
namespace TracePrintGenerated {
    public enum MAIL_E_STATUS {
        CANCELED = 2,
        OK = 0,
        SERVER_FAILURE = 4,
        MAX = 10,
        ERROR = 1,
        QUIT_FAILURE = 9,
        DATA_FAILURE = 8,
        RCPT_FAILURE = 7,
        MAIL_FAILURE = 6,
        HELLO_FAILURE = 5,
        DNS_ERROR = 3,
    }
}
