/*
 * Second start modes, values 0 to 4; MAX is five.
 */
namespace TracePrintGenerated
{
    public enum CB_E_SECOND_START
    {
        IMMEDIATE = 0,
        ALERTING = 1,
        QUEUE = 2,
        ALERTING_QUEUE = 3,
        ACTIVE = 4,        

        MAX = 5
    }
}
