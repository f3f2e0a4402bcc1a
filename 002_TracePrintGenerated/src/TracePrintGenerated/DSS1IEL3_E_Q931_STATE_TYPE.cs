/*
 * Kinds of state, CALL at zero and HOLD at one; MAX at 2 equals the count.
 */
namespace TracePrintGenerated
{
    public enum DSS1IEL3_E_Q931_STATE_TYPE
    {
        CALL = 0,
        HOLD = 1,
        MAX = 2,
    }
}
