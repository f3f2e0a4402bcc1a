/*
 * Connection hold states covering indications, requests and held states, with contiguous values 0
 * to 6; MAX is seven.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_HOLD_STATE
    {
        IDLE = 0x00,
        HOLD_IND = 0x01,
        HOLDED = 0x02,
        RETRIEVE_IND = 0x03,
        HOLD_REQ = 0x04,
        RETRIEVE_REQ = 0x05,
        STACK_HOLDED = 0x06,
        

        MAX = 0x07
    }
}
