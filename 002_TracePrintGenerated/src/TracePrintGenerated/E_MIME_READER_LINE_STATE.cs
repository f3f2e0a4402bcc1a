/*
 * Line-scan states valued 0 to 5, with EMPTY at zero; MAX is 6.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_READER_LINE_STATE
    {
        EMPTY = 0,
        MAX = 6,
        NON_EMPTY = 5,
        DOT_CR = 4,
        DOT = 3,
        CR = 2,
        EMPTY_CR = 1,
    }
}
