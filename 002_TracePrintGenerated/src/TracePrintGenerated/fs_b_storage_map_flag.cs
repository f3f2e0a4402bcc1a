/*
 * Two bit flags; RDONLY combined with SHIFT_FILES gives 0x3.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_STORAGE_MAP_FLAG
    {
        RDONLY = 0x1,
        SHIFT_FILES = 0x2,
    }
}
