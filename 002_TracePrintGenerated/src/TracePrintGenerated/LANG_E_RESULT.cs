/*
 * Result codes numbered 0 to 13 with no gaps. OK is 0 and MAX is 14, one past CANNOT_REMOVE_DIR.
 */
namespace TracePrintGenerated {
    public enum LANG_E_RESULT {
        OK = 0,
        CANNOT_REMOVE_DIR = 13,
        INVALID_PCKG_ID = 12,
        DIR_ALREADY_EXISTS = 11,
        LANGUAGE_ALREADY_INSTALLED = 10,
        INVALID_PCKG_FORMAT = 9,
        UNZIP_FAILED = 7,
        RENAME_TMP_FAILED = 6,
        MAKE_TMP_FAILED = 5,
        DELETE_TMP_FAILED = 4,
        STORAGE_NOT_READY = 2,
        MANDATORY_IE_MISSING = 1,
        MAX = 14,
        /// <summary>
        /// These two are declared after MAX but numbered 8 and 3, filling the gaps left above;
        /// declaration order does not change any number.
        /// </summary>
        INTERNAL_ERROR = 8,
        INVALID_STORAGE = 3,
    }
}
