/*
 * Call types numbered 0 to 3; MAX marks the exclusive bound.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_CALL_TYPE
    {
        VOICE = 0,
        FAX = 1,
        A31KHZ_AUDIO = 2,
        A56KB_MODEM = 3,
        
        MAX = 4
    }
}
