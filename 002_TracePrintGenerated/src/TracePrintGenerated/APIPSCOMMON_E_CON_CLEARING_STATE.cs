/*
 * Connection clearing states from NULL to DONE, values 0 to 5; MAX is six.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_CLEARING_STATE
    {
        NULL = 0x00,
        ACTIVE = 0x01,
        IN_FREE = 0x02,
        RELEASE_REQ = 0x03,
        RELEASE_RESP = 0x04,
        DONE = 0x05,

        MAX = 0x06
    }
}
