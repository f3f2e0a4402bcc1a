/*
 * Two lifecycle states, INIT at zero and DESTROY at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_COLL_FEATURE_STATE
    {
        DESTROY = 1,
        MAX = 2,
        INIT = 0,
    }
}
