/*
 * Package state codes from 0 to 5, with OK as 0 and MAX as 6, one past the last code.
 */
namespace TracePrintGenerated {
    public enum LANG_E_PACKAGE_STATE {
        ALREADY_INSTALLED = 5,
        INVALID_LANG_ID = 4,
        LANG_ID_MISSING = 3,
        CORRUPTED_INI = 2,
        READ_ERROR = 1,
        OK = 0,
        MAX = 6,
    }
}
