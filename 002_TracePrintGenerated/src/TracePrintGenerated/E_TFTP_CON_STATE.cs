/*
 * Counts FREE through LAST_TX as 0 to 5, so MAX is 6.
 */
namespace TracePrintGenerated
{
    public enum E_TFTP_CON_STATE
    {
        FREE,
        OPEN,
        READ,
        READ_FILE,
        WRITE_FILE,
        LAST_TX,
        MAX,
    }
}
