/*
 * NONE is 3, not 0, so a default value reads as BY_CALLING_NUM; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_INTEGRA_MODE
    {
        BY_CALLING_NUM,
        ALWAYS,
        REPLACE_RESTRICTED,
        NONE,
        MAX,
    }
}
