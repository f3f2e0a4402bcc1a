/*
 * Numbers five commands from 0 to 4, so MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum FS_E_DB_INVOKE_CMD
    {
        SUBSCRIBE_RECORD_TO_STRING,
        SUBSCRIBE_DELETE_FILE,
        CREATE_FILE,
        ATTACH_FILE,
        DETACH_FILE,
        MAX,
    }
}
