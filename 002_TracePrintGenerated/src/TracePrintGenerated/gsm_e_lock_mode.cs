/*
 * UNUSED through DISABLE number 0 to 3, and MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_LOCK_MODE
    {
        UNUSED,
        FIRST_ENABLE,
        ENABLE,
        DISABLE,
        MAX,
    }
}
