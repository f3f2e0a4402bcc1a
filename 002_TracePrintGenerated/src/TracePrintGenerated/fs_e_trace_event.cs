/*
 * Six events run from CREATE at 0 to OP_STATE_CHANGED at 5, then MAX at 6.
 */
namespace TracePrintGenerated
{
    public enum FS_E_TRACE_EVENT
    {
        CREATE,
        DELETE,
        DESTROY,
        PARENT_CHANGED,
        STATE_CHANGED,
        OP_STATE_CHANGED,
        MAX
    }
}
