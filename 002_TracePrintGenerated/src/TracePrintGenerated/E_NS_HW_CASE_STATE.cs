/*
 * Case detection states WAIT_DETECT, PRESENT and MISSING at 0 to 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_NS_HW_CASE_STATE
    {
        MAX = 3,
        MISSING = 2,
        PRESENT = 1,
        WAIT_DETECT = 0,
    }
}
