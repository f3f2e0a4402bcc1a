/*
 * A single flag, DELETE_OLDEST at 0x1; a zero value has no named flag.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_QUOTA_FLAG
    {
        DELETE_OLDEST = 0x1,
    }
}
