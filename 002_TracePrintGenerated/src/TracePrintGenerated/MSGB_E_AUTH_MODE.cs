/*
 * Auth modes 0 to 2, with NONE as 0 and MAX 3 equal to their count.
 */
namespace TracePrintGenerated {
    public enum MSGB_E_AUTH_MODE {
        SECSRV = 2,
        DIGEST = 1,
        MAX = 3,
        NONE = 0,
    }
}
