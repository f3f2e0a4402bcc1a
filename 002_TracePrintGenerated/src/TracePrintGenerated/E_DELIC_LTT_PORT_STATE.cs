/*
 * Port states valued 0 to 6 with RESET at zero, listed out of order; MAX is 7.
 */
namespace TracePrintGenerated
{
    public enum E_DELIC_LTT_PORT_STATE
    {
        TEST = 6,
        PEND_ACTIVE = 3,
        PEND_DEACTIVE = 2,
        POWER_DOWN = 1,
        MAX = 7,
        ACTIVE = 5,
        SYNC = 4,
        RESET = 0,
    }
}
