/*
 * Transfer actions from NONE through ADD_CF, values 0 to 4; MAX is five.
 */
namespace TracePrintGenerated
{
    public enum CB_E_TRANSFER
    {
        NONE = 0,
        TRANSFER = 1,
        CONNECT_TO_CALL = 2,
        CALL_CF_ROOM = 3,
        ADD_CF = 4,

        MAX = 5
    }
}
