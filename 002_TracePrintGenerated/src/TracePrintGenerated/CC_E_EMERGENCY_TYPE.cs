/*
 * Emergency kinds, values 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CC_E_EMERGENCY_TYPE
    {
        TRIAL_EXPIRED = 0,
        EMERGENCY_MODE = 1,
        DISABLE_CALLS = 2,

        MAX = 3
    }
}
