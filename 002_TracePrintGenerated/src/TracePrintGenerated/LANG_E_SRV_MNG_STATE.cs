/*
 * States 0 to 5 listed in reverse order, with IDLE as 0 and MAX as 6, one past REMOVING.
 */
namespace TracePrintGenerated {
    public enum LANG_E_SRV_MNG_STATE {
        REMOVING = 5,
        READ_FINISH = 4,
        READ_STRINGS = 3,
        READ_SETTINGS = 2,
        MAX = 6,
        READ = 1,
        IDLE = 0,
    }
}
