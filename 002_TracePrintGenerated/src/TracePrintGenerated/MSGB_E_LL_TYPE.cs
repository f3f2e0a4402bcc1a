/*
 * Kinds 0 to 2, with NONE as 0 and therefore the default value of the type; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum MSGB_E_LL_TYPE {
        TCPCLN = 2,
        TCPSRV = 1,
        MAX = 3,
        NONE = 0,
    }
}
