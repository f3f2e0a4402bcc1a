/*
 * Port states configured, deactive and active, numbered 0 to 2, then MAX.
 */
namespace TracePrintGenerated
{
    public enum APIDSS1IEMNG_E_PORT_STATE
    {
        CONFIGURED = 0,
        DEACTIVE = 1,
        ACTIVE = 2,

        MAX = 3
    }
}
