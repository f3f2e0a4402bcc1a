/*
 * Numbers twenty-four results from OK at 0 to STORAGE_FULL at 23, with MAX at 24; values follow
 * declaration order, so inserting a member shifts every later number.
 */
namespace TracePrintGenerated
{
    public enum FS_E_RESULT
    {
        OK,
        PENDING,
        UNKNOWN,
        CLOSED,
        CANCEL,
        OVERFLOW,
        ALREADY_EXISTS,
        ACCESS_DENIED,
        SHARING_VIOLATION,
        IO_ERROR,
        NO_RESOURCES,
        INVALID_POINTER,
        INVALID_NAME,
        PATH_NOT_FOUND,
        FILE_NOT_FOUND,
        ITEM_NOT_FOUND,
        DIR_NOT_EMPTY,
        /// <summary>
        /// The STORAGE_ results occupy 17 to 23.
        /// </summary>
        STORAGE_UNAVAILABLE,
        STORAGE_NOT_FOUND,
        STORAGE_MOUNT_ERROR,
        STORAGE_INVALID_FORMAT,
        STORAGE_MEDIUM_ERROR,
        STORAGE_UNSUPPORTED_OP,
        STORAGE_FULL,
        MAX
    }
}
