/*
 * NO_OPERATION through ERROR are 0 to 3, giving MAX 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_IMEI_WRITE_RESULT
    {
        NO_OPERATION,
        PROCEEDING,
        OK,
        ERROR,
        MAX,
    }
}
