/*
 * Store selection for unanswered, answered or both; MAX is three.
 */
namespace TracePrintGenerated
{   
    public enum CCT_E_AC_PARAMS_STORE_TYPE
    {
        UNANSWERED = 0,
        ANSWERED = 1,
        BOTH = 2,

        MAX = 3
    }
}
