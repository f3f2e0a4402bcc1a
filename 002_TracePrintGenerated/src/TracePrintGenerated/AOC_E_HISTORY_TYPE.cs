/*
 * History filter kinds, including ALL; MAX is five, the count.
 */
namespace TracePrintGenerated
{
    public enum AOC_E_HISTORY_TYPE
    {
        DIALED = 0,
        MISSED = 1,
        RECIEVED = 2,

        MESSAGES = 3,
        ALL = 4,

        MAX = 5
    }
}
