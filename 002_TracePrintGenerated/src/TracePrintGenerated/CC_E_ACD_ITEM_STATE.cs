/*
 * Item states 0 to 5; ACTIVE (5) is declared before TRYING (4); MAX is six.
 */
namespace TracePrintGenerated
{
    public enum CC_E_ACD_ITEM_STATE
    {
        CREATED = 0x00,
        DELETED = 0x01,
        QUEUED = 0x02,
        SUSPENDED = 0x03,
        ACTIVE = 0x05,
        TRYING = 0x04,

        MAX = 0x06
    }
}
