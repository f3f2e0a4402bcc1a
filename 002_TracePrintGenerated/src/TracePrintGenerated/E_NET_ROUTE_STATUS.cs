/*
 * Route status values 0 to 7, with OK at zero; MAX is 8.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ROUTE_STATUS
    {
        OK = 0,
        MAX = 8,
        SERVICE = 7,
        UNKNOWN = 3,
        ERROR = 1,
        STOPPING = 6,
        STARTING = 5,
        PRED_FAIL = 4,
        DEGRADED = 2,
    }
}
