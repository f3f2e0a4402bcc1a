/*
 * Kinds of port state, from HW to IMEI, values 0 to 5; MAX is six.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_PORT_STATE_TYPE
    {
        HW = 0x00,
        CP_LOG = 0x01,
        CAUSE_MAP = 0x02,
        STACK = 0x03,
        USSD = 0x04,
        IMEI = 0x05,

        MAX = 0x06
    }
}
