/*
 * Three SDP enums numbered from 0 by position, each closed by a MAX equal to its member count; T38
 * rate INVALID is 0.
 */
namespace TracePrintGenerated
{
    public enum SDP_E_SESSION_ATTR
    {
        SENDRECV,
        INACTIVE,
        RECVONLY,
        SENDONLY,
        MAX
    }

    public enum SDP_E_T38_ERR_CORRECTION
    {
        NO,
        FEC,
        REDUNDANCY,
        MAX
    }

    public enum SDP_E_T38_RATE_MNGMNT
    {
        INVALID,
        LOCAL_TCF,
        TRANSFERRED_TCF,
        MAX
    }
}
