/*
 * Names states 0 to 4 by position, from NULL to WAIT_THREAD_DESTROY; MAX is 5, their count.
 */
namespace TracePrintGenerated
{
    public enum SECGATE_E_TRANS_STATE
    {
        NULL,
        GENERATE_CHALENGE,
        CHECK_RESPONSE,
        WAIT_THREAD_READY,
        WAIT_THREAD_DESTROY,
        MAX
    }
}
