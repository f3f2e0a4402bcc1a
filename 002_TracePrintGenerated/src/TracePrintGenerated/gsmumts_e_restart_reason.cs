/*
 * Twelve reasons run from PD_TOUT at 0 to ENGINE_WRITE_IMEI at 11, leaving MAX at 12; adding a
 * reason before MAX raises it.
 */
namespace TracePrintGenerated
{
    public enum GSMUMTS_E_RESTART_REASON
    {
        PD_TOUT,
        SIO_CMD_ERROR,
        SIM_STATE_CHANGED,
        ENGINE_CALL_BARRED,
        ENGINE_LOCKS_CHANGE,
        LOGIN_TOUT,
        ENGINE_FAILED,
        SIO_BAUDRATE_CHANGE,
        SMS_ERROR,
        ENGINE_SANITY,
        ENGINE_SAVE_SETTINGS,
        ENGINE_WRITE_IMEI,
        MAX
    }
}
