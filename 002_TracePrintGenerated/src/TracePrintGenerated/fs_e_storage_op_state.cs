/*
 * UNREADY, WAIT_UNREADY and READY are 0 to 2, so MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_OP_STATE
    {
        UNREADY,
        WAIT_UNREADY,
        READY,
        MAX,
    }
}
