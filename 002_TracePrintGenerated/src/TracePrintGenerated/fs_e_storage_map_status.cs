/*
 * Eleven statuses run from UNREADY at 0 to STORAGE_WAIT_EMPTY at 10, leaving MAX at 11.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_MAP_STATUS
    {
        UNREADY,
        PREPARING,
        READY,
        INVALID_ACCESS_POINT,
        ACCESS_POINT_CREATE_ERROR,
        ACCESS_POINT_WRITE_ERROR,
        FULL,
        WAIT_EMPTY,
        STORAGE_OUT_OF_ORDER,
        STORAGE_FULL,
        STORAGE_WAIT_EMPTY,
        MAX
    }
}
