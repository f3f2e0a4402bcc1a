/*
 * UNREADY is 0 and READY is 5, which puts MAX at 6.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_MAP_STATE
    {
        UNREADY,
        DELETE,
        REMOVE,
        INSERT,
        REINSERT,
        READY,
        MAX
    }
}
