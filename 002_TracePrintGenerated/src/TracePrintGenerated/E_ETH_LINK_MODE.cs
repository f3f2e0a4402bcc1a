/*
 * Duplex modes, HALF_DUPLEX at zero and DUPLEX at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_ETH_LINK_MODE
    {
        MAX = 2,
        DUPLEX = 1,
        HALF_DUPLEX = 0,
    }
}
