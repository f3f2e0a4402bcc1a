/*
 * Notification switch with DISABLE at zero, so a default value equals DISABLE; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_COLL_FEATURE_NOTIFY_MODE
    {
        MAX = 2,
        ENABLE = 1,
        DISABLE = 0,
    }
}
