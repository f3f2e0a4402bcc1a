/*
 * Modes 0 to 3, with DEFAULT as 0 and NEVER as 3; MAX is 4.
 */
namespace TracePrintGenerated {
    public enum MS_E_SME {
        ALLWAYS = 2,
        BY_SETTINGS = 1,
        MAX = 4,
        DEFAULT = 0,
        NEVER = 3,
    }
}
