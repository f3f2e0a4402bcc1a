/*
 * Result codes OK, ERROR and CONTINUE_FOLLOWS, values 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum ASSIST_E_RESULT
    {
        OK = 0,
        ERROR = 1,
        CONTINUE_FOLLOWS = 2,        
        MAX = 3
    }
}
