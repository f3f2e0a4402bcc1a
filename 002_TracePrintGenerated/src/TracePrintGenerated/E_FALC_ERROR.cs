/*
 * Detection and bus check results, with OK at zero and errors at 1 to 4; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_FALC_ERROR
    {
        ADDRBUS = 4,
        DATABUS = 3,
        BHE = 2,
        DETECT = 1,
        OK = 0,
        MAX = 5,
    }
}
