/*
 * Port activation states, deactive (0) or active (1), then MAX.
 */
namespace TracePrintGenerated
{
    public enum APIDSS1IEL2_E_PORT_STATE
    {
        DEACTIVE = 0,
        ACTIVE = 1,

        MAX = 2
    }
}
