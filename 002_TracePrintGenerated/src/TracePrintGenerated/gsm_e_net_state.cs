/*
 * HOME is 0, so a zeroed value reads as HOME; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_NET_STATE
    {
        HOME,
        AVAILABLE,
        DENIED,
        UNKNOWN,
        MAX
    }
}
