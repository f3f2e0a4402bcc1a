/*
 * LED behaviours valued 0 to 5, with LINK_OK at zero; MAX at 6 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_ETH_LINK_LED_MODE
    {
        MAX = 6,
        FULLDUPLEX = 5,
        LINK_10BASE = 4,
        LINK_100BASE = 3,
        LINK_OK_RXTX_ACTIVITY = 2,
        RXTX_ACTIVITY = 1,
        LINK_OK = 0,
    }
}
