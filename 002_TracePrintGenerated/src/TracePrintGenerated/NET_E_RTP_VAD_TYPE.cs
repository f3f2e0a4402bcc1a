/*
 * Types 0 to 2, with NONE as 0 and therefore the default; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NET_E_RTP_VAD_TYPE {
        LIGHT = 2,
        G729B = 1,
        MAX = 3,
        NONE = 0,
    }
}
