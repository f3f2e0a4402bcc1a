/*
 * Connection states from NULL at 0 to DELETED at 16 without gaps. IN_ states take 1 to 4, OUT_
 * states 5 to 14, and CREATED is 15. MAX is 17.
 */
namespace TracePrintGenerated {
    public enum MS_E_CON_STATE {
        OUT_PORT_ALLOC_CR = 5,
        IN_WAIT_CHILDS = 4,
        IN_CC = 3,
        IN_CHECK = 2,
        IN_ALLOC_CR = 1,
        CREATED = 15,
        MAX = 17,
        DELETED = 16,
        NULL = 0,
        OUT_SERV_WAIT_CONF = 14,
        OUT_SERV_ALLOC_CR = 13,
        OUT_USST_WAIT_CHILDS = 12,
        OUT_USST_WAIT_CONF = 11,
        OUT_PORT_CHECK_CREDIT = 10,
        OUT_PORT_NEXT_TRY = 9,
        OUT_PORT_CC = 8,
        OUT_PORT_WAIT_IND = 7,
        OUT_PORT_WAIT_CONF = 6,
    }
}
