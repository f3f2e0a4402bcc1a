/*
 * Hardware address types, with only ETHERNET at zero; MAX is 1.
 */
namespace TracePrintGenerated
{
    public enum E_DHCP_HW_ADDR_TYPE
    {
        ETHERNET = 0,
        MAX = 1,
    }
}
