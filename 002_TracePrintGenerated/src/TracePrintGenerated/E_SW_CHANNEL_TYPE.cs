/*
 * Switch channel kinds valued 0 to 14, with UNKNOWN at zero; the values are contiguous though
 * listed out of order, and MAX at 15 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_SW_CHANNEL_TYPE
    {
        VIRT = 14,
        RECORDER = 13,
        PLAYER = 12,
        BRIDGE = 10,
        CONF_SUBSCRIBER = 9,
        CONF_BRIDGE = 8,
        CONF = 7,
        RTP_SESSION = 6,
        SHARED = 4,
        DIGITAL = 3,
        BUS = 1,
        BASIC = 2,
        MAX = 15,
        PROGRESS = 11,
        RTP = 5,
        UNKNOWN = 0,
    }

}
