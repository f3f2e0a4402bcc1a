/*
 * Call record kinds numbered 0 to 3; MAX, four, is the count.
 */
namespace TracePrintGenerated
{
    public enum AOC_E_CS_TYPE
    {
        NORMAL = 0,
        FORWARDED = 1,
        TRANSFERED = 2,

        MESSAGE = 3,

        MAX = 4
    }
}
