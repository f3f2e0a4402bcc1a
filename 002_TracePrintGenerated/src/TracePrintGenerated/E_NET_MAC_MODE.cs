/*
 * MAC modes valued 0 to 5: AUTONEG at zero, then fixed speed and duplex pairs; MAX is 6.
 */
namespace TracePrintGenerated
{
    public enum E_NET_MAC_MODE
    {
        AUTONEG = 0,
        MAX = 6,
        LOOPBACK = 5,
        FULL_DUPLEX_100 = 4,
        HALF_DUPLEX_100 = 3,
        FULL_DUPLEX_10 = 2,
        HALF_DUPLEX_10 = 1,
    }
}
