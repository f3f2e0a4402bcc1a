/*
 * BY_SIM through RESTRICTED are 0 to 3, so MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_CLIP_MODE
    {
        BY_SIM,
        BY_CALLING_NUM,
        PRESENTED,
        RESTRICTED,
        MAX,
    }
}
