/*
 * Client states valued 0 to 4, from INIT to FIX; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_NTP_STATE
    {
        FIX = 4,
        RESOLVE = 2,
        MAX = 5,
        IDLE = 1,
        SYNC = 3,
        INIT = 0,
    }
}
