/*
 * Socket states CLOSED, UNREADY and READY at 0 to 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_SOCKET_STATE
    {
        READY = 2,
        UNREADY = 1,
        CLOSED = 0,
        MAX = 3,
    }
}
