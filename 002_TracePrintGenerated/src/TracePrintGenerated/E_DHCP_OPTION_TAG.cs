/*
 * DHCP option tags using their standard byte codes, from PAD at 0 to END at 255; MAX at 0x100 is
 * one past every byte value.
 */
namespace TracePrintGenerated
{
    public enum E_DHCP_OPTION_TAG
    {
        MAX = 0x100,
        END = 0xff,
        TFTP_SERVER = 0x42,
        CLIENT_ID = 0x3d,
        VENDOR_CLASS = 60,
        SERVER_ID = 0x36,
        MESSAGE_TYPE = 0x35,
        LEASE_TIME = 0x33,
        REQ_IP_ADDR = 50,
        DNS_SERVER = 6,
        ROUTER = 3,
        SUBNET_MASK = 1,
        PAD = 0,
    }
}
