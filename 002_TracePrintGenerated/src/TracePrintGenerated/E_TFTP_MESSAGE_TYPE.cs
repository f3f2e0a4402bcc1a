/*
 * RRQ starts at 1, so ERROR is 5, MAX is 6 and zero has no name.
 */
namespace TracePrintGenerated
{
    public enum E_TFTP_MESSAGE_TYPE
    {
        RRQ = 1,
        WRQ,
        DATA,
        ACK,
        ERROR,
        MAX
    }
}
