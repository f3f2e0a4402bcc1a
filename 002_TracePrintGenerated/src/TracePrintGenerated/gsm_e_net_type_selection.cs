/*
 * ANY is 0 and UMTS_PREFERED is 4, which puts MAX at 5.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_NET_TYPE_SELECTION
    {
        ANY,
        GSM_ONLY,
        GSM_PREFERED,
        UMTS_ONLY,
        UMTS_PREFERED,
        MAX,
    }
}
