/*
 * UNSUPPORTED through ACTIVE take 0 to 3, so MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_CELL_LOCK_STATE
    {
        UNSUPPORTED,
        OFF,
        NO_PREFERED,
        ACTIVE,
        MAX
    }
}
