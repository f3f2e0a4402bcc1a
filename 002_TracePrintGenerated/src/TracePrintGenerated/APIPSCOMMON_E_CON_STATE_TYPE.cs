/*
 * Kinds of connection state, from CR through DSS1HLD, values 0 to 7; MAX is eight.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_STATE_TYPE
    {
        CR = 0x00,
        CHAN = 0x01,
        CLR = 0x02,
        HOLD = 0x03,
        MSG = 0x04,
        CALL = 0x05,
        CLIP = 0x06,
        DSS1HLD = 0x07,

        MAX = 0x08
    }
}
