/*
 * Query progress states ENQUEUED, SENDING and DONE at 0 to 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_QUERY_STATE
    {
        SENDING = 1,
        ENQUEUED = 0,
        MAX = 3,
        DONE = 2,
    }
}
