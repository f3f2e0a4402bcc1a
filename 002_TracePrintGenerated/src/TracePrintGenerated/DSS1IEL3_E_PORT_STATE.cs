/*
 * Port states valued 0 to 6 with no gaps, NULL at zero; MAX at 7 is their count.
 */
namespace TracePrintGenerated
{
    public enum DSS1IEL3_E_PORT_STATE
    {
        L1_ACTIVE = 4,
        STOP = 1,
        L3_ACTIVE = 6,
        L2_ACTIVE = 5,
        L1_RUN_ERROR = 2,
        MAX = 7,
        NULL = 0,
        DEACTIVE = 3,
    }
}
