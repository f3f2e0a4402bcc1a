/*
 * Three bit flags that combine by OR; all three set give 0x7.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_LOG_STORAGE_FLAG
    {
        KEEP_DELETED_FILES = 0x1,
        DELETE_EMPTY_DIRS = 0x2,
        SAVE_FILE_EVIDENCE = 0x4
    }
}
