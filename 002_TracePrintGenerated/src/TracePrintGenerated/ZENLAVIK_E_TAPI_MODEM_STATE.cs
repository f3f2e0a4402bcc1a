/*
 * Modem states numbered 0 to 5, OUT_DIALING at zero, and MAX, 6, one past DISCONNECTED.
 */
namespace TracePrintGenerated {
    // The tapi modem state enumeration
    public enum ZENLAVIK_E_TAPI_MODEM_STATE {

        MAX = 6,

        DISCONNECTED = 5,

        ACTIVE = 4,

        IN_CONNECTING = 3,

        IN_ALERTING = 2,

        OUT_PROCEDING = 1,

        OUT_DIALING = 0,
    }
}
