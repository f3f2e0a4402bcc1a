/*
 * Interface roles valued 0 to 4, with LOOPBACK at zero; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ITF_ROLE
    {
        MAX = 5,
        LOOPBACK = 0,
        VOIP = 4,
        WLAN = 3,
        WAN = 2,
        LAN = 1,
    }
}
