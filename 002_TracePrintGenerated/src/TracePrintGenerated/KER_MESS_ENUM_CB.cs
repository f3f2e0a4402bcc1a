/*
 * Names codes 0 to 9 with MAX at 10; explicit values mean reordering lines never changes a code.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CB
    {
        CB_CREATE_REQ = 0,
        CB_CREATE_CONF = 1,
        CB_CREATE_REJECT_CONF = 2,
        CB_ACTIVATE_REQ = 3,
        CB_DESTROY_REQ = 4,
        CB_DESTROY_CONF = 5,
        CB_DESTROY_REJECT_CONF = 6,
        CB_STATE_IND = 7,
        CBI_START_LEG1_REQ = 8,
        CBI_START_LEG2_REQ = 9,
        MAX = 10,
    }
}
