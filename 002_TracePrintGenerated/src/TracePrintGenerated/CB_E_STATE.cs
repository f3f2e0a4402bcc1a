/*
 * Outcome states OK, transfer failed and destination cleared; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CB_E_STATE
    {
        OK = 0,
        TRANSFER_FAILED = 1,
        DEST_CLEARED = 2,

        MAX = 3
    }
}
