/*
 * DTMF states numbered 0 to 4 starting from IDLE; MAX is 5.
 */
namespace TracePrintGenerated {
    // The DTMF state enumeration
    public enum ZENLAVIK_E_DTMF_STATE {

        MAX = 5,

        INTERRUPT = 4,

        VALID = 3,

        FOUND = 2,

        PAUSE = 1,

        IDLE = 0,
    }
}
