/*
 * Case types valued 0 to 3, with UNKNOWN at zero; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_NS_HW_CASE_TYPE
    {
        E1 = 3,
        BASIC = 1,
        MAX = 4,
        EXTENDER = 2,
        UNKNOWN = 0,
    }
}
