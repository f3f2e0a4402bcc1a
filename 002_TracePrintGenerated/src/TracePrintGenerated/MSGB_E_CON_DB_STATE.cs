/*
 * Connection states CONNECTING 0, CONNECTED 1 and ERROR 2; MAX 3 is their count.
 */
namespace TracePrintGenerated {
    public enum MSGB_E_CON_DB_STATE {
        MAX = 3,
        ERROR = 2,
        CONNECTING = 0,
        CONNECTED = 1,
    }
}
