/*
 * Connection channel states with contiguous values 0 to 9, grouped into allocate and free, pending
 * and check states; MAX is ten.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_CHAN_STATE
    {
        FREE = 0x00,
        SUSPEND = 0x01,
        IN_ALLOC = 0x02,
        ALLOC = 0x03,

        IN_FREE = 0x04,
        PENDING_FREE = 0x05,
        PENDING_ALLOC = 0x06,
       

        IN_CHECK = 0x07,
        IN_CHECK_PENDING_FREE = 0x08,
        IN_CHECK_PENDING_ALLOC = 0x09,

        MAX = 0x0A
    }
}
