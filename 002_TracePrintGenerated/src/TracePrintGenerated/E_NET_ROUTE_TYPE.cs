/*
 * Route types valued 0 to 3, with OTHER at zero and INVALID at one; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ROUTE_TYPE
    {
        INVALID = 1,
        OTHER = 0,
        MAX = 4,
        INDIRECT = 3,
        DIRECT = 2,
    }
}
