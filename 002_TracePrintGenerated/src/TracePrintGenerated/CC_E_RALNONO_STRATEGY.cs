/*
 * Strategies implicitly numbered 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CC_E_RALNONO_STRATEGY
    {
        ALL = 0,
        SEQUENTIALY,
        LAST_ONE,

        MAX
    }
}
