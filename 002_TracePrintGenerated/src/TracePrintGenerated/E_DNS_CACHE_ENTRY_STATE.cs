/*
 * Cache entry events valued 0 to 4, from CREATED to REMOVED; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_CACHE_ENTRY_STATE
    {
        REMOVED = 4,
        ADDED = 3,
        EXPIRED = 2,
        UPDATED = 1,
        CREATED = 0,
        MAX = 5,
    }
}
