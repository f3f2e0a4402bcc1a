/*
 * Channel states from OFF at 0 to RETRY_TIMING at 8 with no gaps; the error states hold 2 to 5,
 * and MAX is 9.
 */
namespace TracePrintGenerated {
    public enum MSGB_E_CHAN_DB_STATE {
        READY = 7,
        OFF = 0,
        LL_RESOURCE_ALLOC = 6,
        ERROR_LL_RESOURCE = 5,
        ERROR_CFG_CONNECT_ADDR = 4,
        ERROR_CFG_BIND_ADDR = 3,
        ERROR_CFG_UNSUPPORTED = 2,
        CREATING = 1,
        MAX = 9,
        RETRY_TIMING = 8,
    }
}
