/*
 * Routing results, implicitly numbered 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CC_E_EXT_ROUT_RESULT
    {
        ROUT_PARAM = 0,
        CANCEL,
        DEFAULT_DEST,        
        
        MAX
    }
}
