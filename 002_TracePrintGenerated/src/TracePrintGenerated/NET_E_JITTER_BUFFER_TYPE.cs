/*
 * Buffer types 0 to 3, with FIXED as 0 and therefore the default; MAX is 4.
 */
namespace TracePrintGenerated {
    public enum NET_E_JITTER_BUFFER_TYPE {
        FIXED = 0,
        MAX = 4,
        NON_MANAGED_NET_ADAPTIVE = 3,
        SHORT_RUN_ADAPTIVE = 2,
        ADAPTIVE = 1,
    }
}
