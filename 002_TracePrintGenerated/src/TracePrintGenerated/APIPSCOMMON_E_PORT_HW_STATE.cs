/*
 * Port hardware states from NULL through configuration, start, stop and error, with values 0 to 8;
 * MAX is nine.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_PORT_HW_STATE
    {
        NULL = 0x00,
        WAIT_CONFIG = 0x01,
        IN_HW_CONFIG = 0x02,
        IN_HW_STARTED = 0x03,
        CONFIG_CHANGED = 0x04,
        IN_HW_STOPPED = 0x05,
        READY = 0x06,
        IN_ERROR_STOPPED = 0x07,
        ERROR = 0x08,

        MAX = 0x09
    }
}
