/*
 * OK is 0, INVALID_STATE is 1 and MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum GSMUMTS_E_NET_CMD_RESULT
    {
        OK,
        INVALID_STATE,
        MAX
    }
}
