/*
 * NOT_SUPPORTED is 0 and RESTARTING is 3, so MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_IMEI_WRITE_STATE
    {
        NOT_SUPPORTED,
        IDLE,
        WRITTING,
        RESTARTING,
        MAX,
    }
}
