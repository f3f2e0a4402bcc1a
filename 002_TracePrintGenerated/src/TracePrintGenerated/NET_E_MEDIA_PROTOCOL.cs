/*
 * Protocols 0 to 2, with HTTP as 0 and therefore the default; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NET_E_MEDIA_PROTOCOL {
        MMS = 2,
        RTSP = 1,
        HTTP = 0,
        MAX = 3,
    }
}
