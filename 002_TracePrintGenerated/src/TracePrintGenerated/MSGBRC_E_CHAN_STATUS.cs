/*
 * Channel statuses from DONE at 0 to MSGB_CONNECTED at 6; MAX is 7, one past the top.
 */
namespace TracePrintGenerated {
    public enum MSGBRC_E_CHAN_STATUS {
        MAX = 7,
        MSGB_CONNECTED = 6,
        MSGB_CONNECT_PROGRESS = 5,
        LL_RES_ACTIVE = 4,
        LL_RES_ACTIVATE_PROGRESS = 3,
        LL_RES_ALLOC = 2,
        RETRY_TIMING = 1,
        DONE = 0,
    }
}
