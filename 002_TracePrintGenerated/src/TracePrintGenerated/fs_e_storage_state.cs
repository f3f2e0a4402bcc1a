/*
 * CLOSE is 0 and OPEN is 5, so MAX equals 6.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_STATE
    {
        CLOSE,
        CLOSE_REQ,
        REOPEN_REQ,
        OPEN_REQ,
        OPEN_AWAITING,
        OPEN,
        MAX,
    }
}
