/*
 * Choices NO, YES and COND; DEFAULT is -1, below the range 0 to 2.
 */
namespace TracePrintGenerated
{
    public enum CC_E_PROGRESS_GENERATE
    {	
	    DEFAULT = -1,	
	    NO = 0,
	    YES = 1,
	    COND = 2,

	    MAX = 3
    }
}
