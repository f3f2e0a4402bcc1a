/*
 * Port states 0 to 4, then error states 5 to 9; MAX, ten, equals the member count.
 */
namespace TracePrintGenerated
{
    public enum AVL_E_PORT_STATE
    {
        NULL = 0,
        STOP = 1,
        ON_HOOK = 2,
        OFF_HOOK = 3,
        RINGING = 4,
        
        ERROR_OFF_HOOK = 5,
        ERROR_STOP_REQ = 6,
        ERROR_STOP = 7,
        ERROR_START_REQ = 8,
        ERROR_START = 9,

        MAX = 10
    }
}
