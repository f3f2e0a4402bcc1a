/*
 * Line interface modes numbered 0 to 3; MAX is the exclusive bound.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_SLIC_MODE
    {
        USER = 0,
        ETSI600 = 1,
        GERMANY = 2,
        REAL600 = 3,

        MAX = 4
    }
}
