/*
 * Port stop states numbered 0 to 2, with MAX as the bound.
 */
namespace TracePrintGenerated
{
    public enum APINSLCCOMMON_E_PORT_STOP_STATE
    {
        NULL = 0x00,
        IN_STOP = 0x01,
        IN_STOP_WAIT_LOGIN = 0x02,

        MAX = 0x03
    }
}
