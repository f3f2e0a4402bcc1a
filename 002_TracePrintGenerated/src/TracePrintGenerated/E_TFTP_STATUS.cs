/*
 * Holds three values: OK is 0, NOT_FOUND is 1 and MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_TFTP_STATUS
    {
        OK,
        NOT_FOUND,
        MAX
    }
}
