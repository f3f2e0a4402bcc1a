/*
 * Console control codes 0 to 3, CRLF being zero; MAX is 4.
 */
namespace TracePrintGenerated {
    // The stdio ctrl enumeration
    public enum ZENLAVIK_E_STDIO_CTRL {

        MAX = 4,

        BACK_SPACE = 3,

        CLEAR_SCREEN = 2,

        SET_COLOR = 1,

        CRLF = 0,

    }
}
