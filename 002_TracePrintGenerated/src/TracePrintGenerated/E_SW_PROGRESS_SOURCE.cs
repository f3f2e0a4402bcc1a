/*
 * Numbers NONE through AUX as 0 to 3, so MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_SW_PROGRESS_SOURCE
    {
        NONE,
        TONE,
        FILE,
        AUX,
        MAX
    }
}
