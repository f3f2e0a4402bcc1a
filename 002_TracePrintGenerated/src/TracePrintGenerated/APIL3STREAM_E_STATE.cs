/*
 * Stream states from RELEASE through low and high length to DATA; MAX bounds them.
 */
namespace TracePrintGenerated
{
    public enum APIL3STREAM_E_STATE
    {
        RELEASE = 0x00,
        WAIT_ESTABLISH = 0x01,
        LEN_LOW = 0x02,
        LEN_HIGH = 0x03,
        SHIFT = 0x04,
        DATA = 0x05,
        MAX = 0x06
    }
}
