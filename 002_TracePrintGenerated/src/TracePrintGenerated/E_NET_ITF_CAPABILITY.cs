/*
 * Capability bits AUTO_SENSE 1, DHCP 2 and DNS 4; they combine, so DHCP | DNS is 6.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_NET_ITF_CAPABILITY
    {
        DNS = 4,
        DHCP = 2,
        AUTO_SENSE = 1,
    }
}
