namespace TracePrintGenerated
{
    /// <summary>
    /// Values are counted from 0, and NO_SUCH_USER is set explicitly to 7. MAX follows it and so is
    /// 8.
    /// </summary>
    public enum E_TFTP_MESSAGE_ERROR
    {
        UNSPEC_SEE_TEXT,
        FILE_NOT_FOUND,
        ACCESS_VIOLATION,
        DISK_FULL,
        ILLEGAL_OPERATION,
        UNKNOWN_TID,
        FILE_ALREADY_EXISTS,
        NO_SUCH_USER = 7,
        MAX
    }
}
