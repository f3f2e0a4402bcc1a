/*
 * Methods 0 to 2, with NONE as 0, FIXED as 1 and STUN as 2; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NET_E_RTP_NAT_METHOD {
        FIXED = 1,
        MAX = 3,
        NONE = 0,
        STUN = 2,
    }
}
