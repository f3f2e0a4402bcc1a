/*
 * Names codes 0 to 6 with MAX at 7. Only the first two form a _REQ and _CONF pair, and the rest
 * end in _IND.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_CONERM
    {
        CONERM_GET_CONNECTORS_REQ = 0,
        CONERM_GET_CONNECTORS_CONF = 1,
        CONERM_CONNECTORS_CHANGED_IND = 2,
        CONERM_SERIAL_NUMBER_IND = 3,
        CONERM_CON_TIMER_IND = 4,
        CONERM_SRV_TIMER_IND = 5,
        CONERM_STATE_CHANGED_IND = 6,
        MAX = 7,
    }
}
