/*
 * Server states valued 0 to 10: INIT, FREE and READY at 0 to 2, then SYNC_ steps at 3 to 10 from
 * CREATE to EXIT. MAX is 11.
 */
namespace TracePrintGenerated
{
    public enum E_LDAP_SVR_STATE
    {
        SYNC_EXIT = 10,
        SYNC_FREE = 9,
        SYNC_SEARCH = 8,
        SYNC_UNBIND = 7,
        SYNC_BIND = 6,
        SYNC_OPEN = 5,
        SYNC_INIT = 4,
        SYNC_CREATE = 3,
        READY = 2,
        FREE = 1,
        MAX = 11,
        INIT = 0,
    }
}
