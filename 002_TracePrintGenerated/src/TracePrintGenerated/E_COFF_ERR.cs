/*
 * Result codes for reading a COFF file: OK is zero, and each of 1 to 12 names one failing step,
 * such as opening, seeking, or reading headers or section data. MAX at 13 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_COFF_ERR
    {
        OK = 0,
        MAX = 13,
        TARGET_ID = 12,
        PROCESSING = 11,
        OPTIONAL_HEADER_MAGIC = 10,
        INVALID_SECTION_ID = 9,
        FILE_READ_STRING_TABLE = 8,
        FILE_READ_SECTION_DATA = 7,
        FILE_READ_SECTION_HEADER = 6,
        FILE_READ_HEADER_OPTIONAL = 5,
        FILE_READ_HEADER = 4,
        FILE_SEEK = 3,
        FILE_CLOSED = 2,
        OPEN_FILE = 1,
    }
}
