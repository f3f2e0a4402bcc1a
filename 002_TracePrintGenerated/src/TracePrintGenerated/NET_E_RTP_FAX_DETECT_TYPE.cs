/*
 * Modes 0 to 3 where ALWAYS, not NEVER, is 0 and so the default; MAX is 4.
 */
namespace TracePrintGenerated {
    public enum NET_E_RTP_FAX_DETECT_TYPE {
        MAX = 4,
        NEVER = 3,
        OUTGOING = 2,
        INCOMING = 1,
        ALWAYS = 0,
    }
}
