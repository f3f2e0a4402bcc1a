/*
 * Port login states, from logout through pending login, values 0 to 5; MAX is six.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_PORT_CP_LOG_STATE
    {
        LOGOUT = 0x00,
        PENDING_LOGIN_WAIT_MAP = 0x01,
        IN_LOGIN = 0x02,
        LOGIN = 0x03,
        PENDING_LOGOUT = 0x04,
        PENDING_LOGIN = 0x05,

        MAX = 0x06
    }
}
