/*
 * Only LINEAR is named, at 0, so MAX is 1.
 */
namespace TracePrintGenerated
{
    public enum FS_E_LOG_STORAGE_STRATEGY
    {
        LINEAR,
        MAX
    }
}
