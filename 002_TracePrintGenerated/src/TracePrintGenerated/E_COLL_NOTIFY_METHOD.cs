/*
 * Combining methods, UNION at zero and INTERSECTION at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_COLL_NOTIFY_METHOD
    {
        MAX = 2,
        INTERSECTION = 1,
        UNION = 0,
    }
}
