/*
 * Packet check results, with OK at zero and 1 to 9 for specific failures such as a short packet or
 * a bad option length; MAX is 10.
 */
namespace TracePrintGenerated
{
    public enum E_DHCP_STATUS
    {
        INVALID_OPTION = 9,
        MISSING_HEADER = 8,
        BAD_OPTION_LIST = 7,
        BAD_OPTION_LEN = 6,
        BAD_HW_ADDR_LEN = 5,
        BAD_HW_ADDR_TYPE = 4,
        BAD_MESSAGE_TYPE = 3,
        BAD_PACKET_MAGIC = 2,
        TOO_SHORT_PACKET = 1,
        OK = 0,
        MAX = 10,
    }
}
