/*
 * Directions: DEFAULT is -1, the others run 0 to 4, and MAX is five.
 */
namespace TracePrintGenerated
{
    public enum CC_E_MONITOR_DIRECTION
    {
        DEFAULT = -1,

        ALL = 0,
        INCOMING,
        OUTGOING,
        MARKED,
        INCOMINGMARKED,

        MAX
    }
}
