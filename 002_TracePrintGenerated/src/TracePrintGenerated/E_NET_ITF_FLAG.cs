/*
 * Seven interface option bits from 0x01 to 0x40; they combine with |, so DHCP | USE_ZERO_BROADCAST
 * gives 3.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_NET_ITF_FLAG
    {
        DHCP = 1,
        FULL_DNS_REGISTRATION = 0x40,
        DOMAIN_DNS_REGISTRATION = 0x20,
        DEAD_GW_DETECT = 0x10,
        ARP_USE_ETHER_SNAP = 8,
        ARP_ALWAYS_SOURCE_ROUTE = 4,
        USE_ZERO_BROADCAST = 2,
    }
}
