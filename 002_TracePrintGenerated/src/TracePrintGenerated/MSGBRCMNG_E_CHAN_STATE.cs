/*
 * Channel states numbered from NULL at 0 up to ERROR at 11 with no gaps; MAX is 12.
 */
namespace TracePrintGenerated {
    public enum MSGBRCMNG_E_CHAN_STATE {
        MAX = 12,
        ERROR = 11,
        USER_NEW_CONFIG = 10,
        USER_TERMINATE = 9,
        USER_RUNNING = 8,
        TERMINATE = 7,
        NEW_CONFIG = 6,
        LL_CONFIG_READY = 5,
        /// <summary>
        /// The three address-resolve states take values 2 to 4, between PREPARE_LL_CONFIG and
        /// LL_CONFIG_READY.
        /// </summary>
        TCPCLN_CONNECT_ADDR_RESOLVE = 4,
        TCPCLN_BIND_ADDR_RESOLVE = 3,
        TCPSRV_BIND_ADDR_RESOLVE = 2,
        PREPARE_LL_CONFIG = 1,
        NULL = 0,
    }
}
