/*
 * Number kinds CALLING to REDIRECTING, implicitly 0 to 3; MAX is four.
 */
namespace TracePrintGenerated
{
    public enum CC_E_COMPLEX_PB_TYPE
    {
        CALLING = 0,
        CALLED,
        FACILITY,
        REDIRECTING,

        MAX
    }
}
