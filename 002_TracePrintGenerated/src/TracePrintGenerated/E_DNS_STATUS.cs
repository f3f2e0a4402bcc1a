/*
 * DNS outcomes: 0 to 5 match the standard response codes, while 0x10 to 0x12 lie above the
 * four-bit response-code range; MAX is 0x13.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_STATUS
    {
        OK = 0,
        NO_SUCH_NAME = 0x12,
        NO_RESPONSE = 0x11,
        NO_NAME_SERVER = 0x10,
        REFUSED = 5,
        NAME_ERROR = 3,
        SERVER_FAILURE = 2,
        FORMAT_ERROR = 1,
        MAX = 0x13,
        NOT_IMPLEMENTED = 4,
    }
}
