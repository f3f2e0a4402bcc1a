/*
 * DHCP message kinds numbered 0 to 9, with BOOTREQUEST and BOOTREPLY placed before the DHCP types;
 * MAX is 10.
 */
namespace TracePrintGenerated
{
    public enum E_DHCP_MESSAGE_TYPE
    {
        DHCPINFORM = 9,
        DHCPRELEASE = 8,
        DHCPNAK = 7,
        DHCPACK = 6,
        DHCPDECLINE = 5,
        DHCPREQUEST = 4,
        DHCPOFFER = 3,
        DHCPDISCOVER = 2,
        BOOTREPLY = 1,
        BOOTREQUEST = 0,
        MAX = 10,
    }
}
