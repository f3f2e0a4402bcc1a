/*
 * Result codes with OK at zero and failures at 1 to 7; MAX at 8 equals the number of members below
 * it.
 */
namespace TracePrintGenerated
{
    public enum E_COLL_FEATURE_RESULT
    {
        OK = 0,
        MAX = 8,
        INVALID_VALUE = 7,
        INVALID_KEY = 6,
        NO_SUCH_VALUE = 5,
        NO_SUCH_KEY = 4,
        NO_SUCH_FEATURE = 3,
        TOO_MUCH_NESTED_ITERS = 2,
        NOT_IMPLEMENTED = 1,
    }
}
