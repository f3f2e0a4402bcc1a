/*
 * UNKNOWN is 0, so a default value reads as UNKNOWN; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_NET_TYPE
    {
        UNKNOWN,
        NONE,
        GSM,
        UMTS,
        MAX
    }
}
