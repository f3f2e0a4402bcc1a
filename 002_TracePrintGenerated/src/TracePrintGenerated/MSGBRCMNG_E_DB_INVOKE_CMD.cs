/*
 * Three command codes, 0 to 2, with MAX 3 equal to their count.
 */
namespace TracePrintGenerated {
    public enum MSGBRCMNG_E_DB_INVOKE_CMD {
        MAX = 3,
        CLOSE_TCPSRV = 2,
        OPEN_TCPSRV = 1,
        LIST_CHANS = 0,
    }
}
