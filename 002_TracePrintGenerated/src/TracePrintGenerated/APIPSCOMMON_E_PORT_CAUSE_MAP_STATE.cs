/*
 * Cause map states none, waiting and ready; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_PORT_CAUSE_MAP_STATE
    {
        NONE = 0x00,
        WAIT_MAP = 0x01,
        READY = 0x02,

        MAX = 0x03
    }
}
