/*
 * Five one-bit flags span 0x1 to 0x10, so STRUCTURE plus HANDLED is 0x11.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_FILE_FLAG
    {
        STRUCTURE = 0x1,
        ETERNAL = 0x2,
        REF_ETERNAL = 0x4,
        SEGMENTED = 0x8,
        HANDLED = 0x10,
    }
}
