/*
 * DETECTED through FULL run 0 to 4, and MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum FS_E_PHY_STORAGE_STATUS
    {
        DETECTED,
        ERROR,
        CLOSE,
        OPEN,
        FULL,
        MAX
    }
}
