/*
 * Names codes 0 to 15 with MAX at 16.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_USR_CTRL
    {
        OPEN_CONF = 0,
        CLOSE_CONF = 1,
        ENABLE_CONF = 2,
        DISABLE_CONF = 3,
        ACTIVATE_IND = 5,
        DEACTIVATE_IND = 6,
        CONTROL_IND = 7,
        CHILD_OPEN_CONF = 8,
        CHILD_OPEN_IND = 9,
        LL_ATTACH_CONF = 10,
        LL_ATTACH_IND = 11,
        LL_DETACH_IND = 12,
        RX_EMPTY_IND = 13,
        RX_ERROR_IND = 14,
        TX_ERROR_IND = 15,
        /// <summary>
        /// This member is declared out of order but valued 4. It fills the space between
        /// DISABLE_CONF at 3 and ACTIVATE_IND at 5, so the codes stay contiguous.
        /// </summary>
        ERROR_IND = 4,
        MAX = 16,
    }
}
