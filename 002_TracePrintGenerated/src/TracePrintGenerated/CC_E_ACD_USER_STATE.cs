/*
 * User states from CREATED to WAIT_NEXT_TRY, values 0 to 5; MAX is six.
 */
namespace TracePrintGenerated
{
    public enum CC_E_ACD_USER_STATE
    {
        CREATED = 0x00,
        DELETED = 0x01,
        COUNTS_CHANGED = 0x02,
        IDLE = 0x03,
        TRYING = 0x04,
        WAIT_NEXT_TRY = 0x05,

        MAX = 0x06
    }
}
