/*
 * Three bit flags; DELETE, LOG and SHIFT set together make 0x7.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_FILE_STATS
    {
        DELETE = 0x1,
        LOG = 0x2,
        SHIFT = 0x4,
    }
}
