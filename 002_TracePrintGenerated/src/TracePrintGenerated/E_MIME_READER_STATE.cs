/*
 * Reader parse states valued 0 to 8: UNSYNC at zero, header stages at 1 to 5, content at 6 and 7,
 * and EOF at 8. MAX is 9.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_READER_STATE
    {
        MAX = 9,
        UNSYNC = 0,
        EOF = 8,
        CONTENT_BIN = 7,
        CONTENT_TEXT = 6,
        HEADER_FOLDING = 5,
        HEADER = 4,
        HEADER_VALUE = 3,
        HEADER_COLON = 2,
        HEADER_NAME = 1,
    }
}
