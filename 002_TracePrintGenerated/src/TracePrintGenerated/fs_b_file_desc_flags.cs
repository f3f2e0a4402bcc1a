/*
 * Four single-bit flags combine by OR, so FORMAT_PATH with CREATE gives 0x9.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum FS_B_FILE_DESC_FLAGS
    {
        FORMAT_PATH = 0x1,
        REFERENCE_ETERNAL = 0x2,
        EVIDENCE_CREATED = 0x4,
        CREATE = 0x8,
    }
}
