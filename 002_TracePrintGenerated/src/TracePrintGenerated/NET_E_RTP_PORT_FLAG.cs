/*
 * Bit flags combined by OR. Bits 0 to 2 hold ALWAYS_SESSION, CNG and PLC, bits 8 to 10 the RTCP
 * options, bits 16 to 20 the EC options, and bit 21 OBSOLETED_JB_ADAPTIVE. For example, RTCP_SEND
 * | RTCP_RECEIVE is 768.
 */
namespace TracePrintGenerated {
    [System.Flags]
    public enum NET_E_RTP_PORT_FLAG {
        CNG = 2,
        OBSOLETED_JB_ADAPTIVE = 2097152,
        EC_AUTO_CONTROL = 1048576,
        EC_RESET_COEF = 524288,
        EC_REUSE_COEF = 262144,
        EC_NLP = 131072,
        EC_ADAPTIVE = 65536,
        RTCP_REQUEST_REPORT = 1024,
        RTCP_RECEIVE = 512,
        RTCP_SEND = 256,
        PLC = 4,
        ALWAYS_SESSION = 1,
    }
}
