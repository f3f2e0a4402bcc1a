/*
 * Types 0 to 5, with NONE as 0. The numbers do not follow the millisecond order in the names: 8MS
 * is 4 and 32MS is 1.
 */
namespace TracePrintGenerated {
    public enum NET_E_RTP_EC_TYPE {
        G168_16MS = 5,
        G168_8MS = 4,
        G168_128MS = 3,
        G168_64MS = 2,
        G168_32MS = 1,
        MAX = 6,
        NONE = 0,
    }
}
