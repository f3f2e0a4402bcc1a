/*
 * OFF is 0, PREFERED is 1, STRICT is 2 and MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_CELL_LOCK_TYPE
    {
        OFF,
        PREFERED,
        STRICT,
        MAX,
    }
}
