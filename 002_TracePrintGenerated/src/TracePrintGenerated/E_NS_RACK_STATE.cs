/*
 * Rack states valued 0 to 9: UNIDENTIFIED at zero, STOP, SERVICE and RUN at 1 to 3, and ERROR_
 * conditions at 4 to 9. MAX is 10.
 */
namespace TracePrintGenerated
{
    public enum E_NS_RACK_STATE
    {
        STOP = 1,
        MAX = 10,
        ERROR_COMMONBUS_CHANNEL_LACK = 9,
        ERROR_MAIN_SWITCH_CHANNEL_LACK = 8,
        ERROR_CPUBOARD_STREAM_LACK = 7,
        ERROR_CPUBOARD_STREAM_OVERLAP = 6,
        ERROR_UNKNOWN_FIRMWARE_STORAGE = 5,
        ERROR_LICENCE_EXPIRED = 4,
        RUN = 3,
        SERVICE = 2,
        UNIDENTIFIED = 0,
    }
}
