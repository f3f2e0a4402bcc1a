/*
 * File disposition codes 0 to 4, with CREATE_ALWAYS as zero, the value an uninitialised field
 * takes.
 */
namespace TracePrintGenerated {
    // The file disposition enumeration
    public enum ZENLAVIK_E_FILE_DISPOSITION {

        MAX = 5,

        TRUNCATE_EXISTING = 4,

        OPEN_EXISTING = 3,

        OPEN_ALWAYS = 2,

        CREATE_NEW = 1,

        CREATE_ALWAYS = 0,
    }
}
