/*
 * Port states from NULL to ERROR, values 0 to 4, then MAX.
 */
namespace TracePrintGenerated
{
    public enum APINSLCCOMMON_E_PORT_STATE
    {
        NULL = 0x00,
        CREATED = 0x01,
        DETECTED = 0x02,
        LOGGED = 0x03,
        ERROR = 0x04,

        MAX = 0x05
    }
}
