/*
 * Port states FREE, DEACTIVE and ACTIVE at 0 to 2; MAX at 3 is their count.
 */
namespace TracePrintGenerated
{
    public enum DSS1L2_E_PORT_STATE
    {
        FREE = 0,
        MAX = 3,
        ACTIVE = 2,
        DEACTIVE = 1,
    }
}
