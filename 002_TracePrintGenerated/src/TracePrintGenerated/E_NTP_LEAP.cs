/*
 * NTP leap indicator values 0 to 3, the range of that two-bit header field; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_NTP_LEAP
    {
        ALERT = 3,
        LOW = 2,
        HIGH = 1,
        NO_WARNING = 0,
        MAX = 4,
    }
}
