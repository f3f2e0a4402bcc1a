/*
 * Route origin protocols valued 0 to 13, with OTHER at zero; the values are contiguous though
 * listed out of order, and MAX at 14 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ROUTE_PROTOCOL
    {
        OTHER = 0,
        MAX = 14,
        OSPF = 12,
        GGP = 5,
        EGP = 4,
        ICMP = 3,
        BGP = 13,
        BBN_SPF_IGP = 11,
        CISCO_IGRP = 10,
        ES_IS = 9,
        IS_IS = 8,
        RIP = 7,
        HELLO = 6,
        NETMGMT = 2,
        LOCAL = 1,
    }
}
