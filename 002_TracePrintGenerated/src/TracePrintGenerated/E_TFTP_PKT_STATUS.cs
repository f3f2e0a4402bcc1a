/*
 * OK is 0 and INVALID_OPERATION is 4, which leaves MAX at 5.
 */
namespace TracePrintGenerated
{
    public enum E_TFTP_PKT_STATUS
    {
        OK,
        TOO_SHORT,
        TOO_LONG,
        INVALID_FORMAT,
        INVALID_OPERATION,
        MAX
    }
}
