/*
 * TE port states with CLOSED at zero and F0 to F5 at 1 to 6, so each value is one above its F
 * number; MAX is 7.
 */
namespace TracePrintGenerated
{
    public enum E_FALC_TE_PORT_STATE
    {
        F0 = 1,
        CLOSED = 0,
        MAX = 7,
        F5 = 6,
        F4 = 5,
        F3 = 4,
        F2 = 3,
        F1 = 2,
    }
}
