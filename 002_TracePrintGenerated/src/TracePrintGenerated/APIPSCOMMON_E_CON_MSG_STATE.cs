/*
 * Message states 0 to 5; MS_PROCEEDING (5) is declared before RECEIVED_IND (4); MAX is six.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_MSG_STATE
    {
        NULL = 0x00,
        SEND_REQ = 0x01,
        PROCEEDING = 0x02,
        CANCEL_REQ = 0x03,

        MS_PROCEEDING = 0x05,
        RECEIVED_IND = 0x04,
        

        MAX = 0x06
    }
}
