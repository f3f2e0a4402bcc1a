/*
 * Port states valued 0 to 6 with RESET at zero; PEND_DEACTIVATE (1) comes before DEACTIVATE (2).
 * MAX is 7.
 */
namespace TracePrintGenerated
{
    public enum E_DELIC_UPN_PORT_STATE
    {
        TEST_MODE = 6,
        PEND_ACTIVATE = 3,
        DEACTIVATE = 2,
        PEND_DEACTIVATE = 1,
        RESYNC = 5,
        MAX = 7,
        ACTIVE = 4,
        RESET = 0,
    }
}
