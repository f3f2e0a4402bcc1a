/*
 * Interface media types valued 0 to 14, with UNKNOWN at zero, so a default value reads as UNKNOWN;
 * the values have no gaps, and MAX at 15 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ITF_TYPE
    {
        MAX = 15,
        UNKNOWN = 0,
        IEEE_1394 = 14,
        COWAN = 13,
        BPC = 12,
        INFRARED_WIRELESS = 11,
        WIRELESS = 10,
        ATM = 9,
        ARCNET_878_2 = 8,
        ARCNET = 7,
        ETHERNET_USING_DIX_HEADER_FORMAT = 6,
        LOCAL_TALK = 5,
        WIDE_AREA_NETWORK = 4,
        FIBER_DISTRIBUTED_DATA_INTERFACE = 3,
        TOKEN_RING_802_5 = 2,
        ETHERNET_802_3 = 1,
    }
}
