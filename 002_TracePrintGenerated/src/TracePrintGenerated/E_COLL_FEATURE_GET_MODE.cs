/*
 * Lookup modes STRICT, FORWARD and BACKWARD at 0 to 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_COLL_FEATURE_GET_MODE
    {
        MAX = 3,
        BACKWARD = 2,
        FORWARD = 1,
        STRICT = 0,
    }
}
