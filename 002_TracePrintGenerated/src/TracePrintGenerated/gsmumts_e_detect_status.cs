/*
 * Ten statuses run from OK at 0 to INVALID_IMEI at 9, which makes MAX 10.
 */
namespace TracePrintGenerated
{
    public enum GSMUMTS_E_DETECT_STATUS
    {
        OK,
        NO_PRESENT,
        ERROR_TOO_MUCH_RESTART,
        UNSUPPORTED_ENGINE,
        NO_SIM,
        UNSUPPORTED_BAUD_RATE,
        SIM_PUK,
        NO_COM,
        ENGINE_ERROR_UNSECIFIED,
        INVALID_IMEI,
        MAX
    }
}
