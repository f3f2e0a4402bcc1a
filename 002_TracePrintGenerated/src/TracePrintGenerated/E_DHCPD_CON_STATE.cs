/*
 * Server connection states, FREE at zero and DB at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_DHCPD_CON_STATE
    {
        FREE = 0,
        DB = 1,
        MAX = 2,
    }
}
