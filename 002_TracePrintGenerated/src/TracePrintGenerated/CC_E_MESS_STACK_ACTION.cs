/*
 * Stack actions added, removed and flush, implicitly 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CC_E_MESS_STACK_ACTION
    {
        ADDED = 0,
        REMOVED,
        FLUSH,

        MAX
    }
}
