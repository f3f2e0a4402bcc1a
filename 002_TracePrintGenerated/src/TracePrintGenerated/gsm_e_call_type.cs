/*
 * VOICE, DATA9k6 and GPRS are 0 to 2, with MAX at 3.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_CALL_TYPE
    {
        VOICE,
        DATA9k6,
        GPRS,
        MAX
    }
}
