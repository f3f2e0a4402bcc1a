/*
 * Numbers six storage messages from 0 through 5, with MAX one past the last code.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_FS_STORAGE
    {
        STORAGE_TERMINATE_REQ = 5, STORAGE_CLOSE_REQ = 4, STORAGE_OPEN_REQ = 3, COMPLETE_PROCESS_OP_REQ = 2, PROCESS_WAIT_COMPLETE_OP_IND = 1, PROCESS_WAIT_OP_REQ = 0,
        MAX = 6
    };
}
