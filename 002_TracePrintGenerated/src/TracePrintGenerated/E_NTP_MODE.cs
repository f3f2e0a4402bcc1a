/*
 * NTP association modes valued 0 to 7, matching the three-bit mode field of the header; MAX is 8.
 */
namespace TracePrintGenerated
{
    public enum E_NTP_MODE
    {
        PRIVATE = 7,
        BROADCAST = 5,
        CLIENT = 3,
        SYMETRIC_PASSIVE = 2,
        SYMETRIC_ACTIVE = 1,
        RESERVED = 0,
        MAX = 8,
        SERVER = 4,
        CONTROL = 6,
    }
}
