/*
 * Names codes 0 to 5 with MAX at 6. ACTIVITY_CONF is 2, though it is declared after CONTROL_IND at
 * 3.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_USR_XFER
    {
        ACTIVATE_IND = 0,
        DEACTIVATE_IND = 1,
        CONTROL_IND = 3,
        ACTIVITY_CONF = 2,
        RX_DATA_IND = 4,
        TX_DATA_CONF = 5,
        MAX = 6,
    }
}
