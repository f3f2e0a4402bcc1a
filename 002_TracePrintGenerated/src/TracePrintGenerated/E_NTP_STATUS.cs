/*
 * Time sync outcomes: OK is zero, and each of 1 to 14 names another outcome, mostly rejected
 * responses such as INVALID_VERSION or INVALID_MODE. The values have no gaps, so MAX at 15 equals
 * the member count.
 */
namespace TracePrintGenerated
{
    public enum E_NTP_STATUS
    {
        OK = 0,
        NO_RESPONSE = 14,
        MAX = 15,
        CANCELED_BY_USER = 13,
        INCONSISTENT_TIMES = 12,
        NOT_SYNCHRONIZED_SERVER = 11,
        INVALID_SERVER_CLOCK = 10,
        INVALID_SERVER_STRATUM = 9,
        INVALID_MODE = 8,
        INVALID_VERSION = 7,
        INVALID_COOKIE = 6,
        INVALID_PACKET_SIZE = 5,
        NOT_ENOUGH_VALID_RESPONSES = 4,
        INVALID_ADDRESS = 3,
        FORCE_SYNC = 2,
        NOT_USED_YET = 1,
    }
}
