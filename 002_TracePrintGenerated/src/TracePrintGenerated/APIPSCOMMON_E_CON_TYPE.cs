/*
 * Connection types, call (0) or message (1), then MAX.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_TYPE
    {
        CALL = 0,
        MSG = 1,

        MAX = 2
    }
}
