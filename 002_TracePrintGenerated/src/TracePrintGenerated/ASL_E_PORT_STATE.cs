/*
 * Port states from NULL to TEST_ON_HOOK, with contiguous values 0 to 9, so MAX equals ten members.
 */
namespace TracePrintGenerated
{
    public enum ASL_E_PORT_STATE
    {
        NULL = 0,
        STOP = 1,
        ON_HOOK = 2,
        OFF_HOOK = 3,
        RINGING_PAUSE = 4,
        RINGING = 5,
        ERROR_OFF_HOOK = 6,
        ERROR_ON_HOOK = 7,
        TEST_OFF_HOOK = 8,
        TEST_ON_HOOK = 9,

        MAX = 10
    }
}
