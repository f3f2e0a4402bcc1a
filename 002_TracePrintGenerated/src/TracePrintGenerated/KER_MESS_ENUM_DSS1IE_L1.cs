/*
 * Assigns a fixed integer code to each message in one message set. The members are written out of
 * numeric order, so each code comes from its explicit value and not from its position in the list.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// Each value from 0 through 85 belongs to exactly one member. The codes therefore form a dense
    /// range with no gaps and no duplicates.
    /// </summary>
    public enum KER_MESS_ENUM_DSS1IE_L1
    {
        /// <summary>
        /// The expiry members T308 through T322 take consecutive codes 69 to 83. T301 through T307
        /// on the next line continue this run downward from 68 to 62.
        /// </summary>
        TCEI_RELEASE_EXPIRY = 85, THOLD_EXPIRY = 84, T322_EXPIRY = 83, T321_EXPIRY = 82, T320_EXPIRY = 81, T319_EXPIRY = 80, T318_EXPIRY = 79, T317_EXPIRY = 78, T316_EXPIRY = 77, T315_EXPIRY = 76, T314_EXPIRY = 75, T313_EXPIRY = 74, T312_EXPIRY = 73, T311_EXPIRY = 72, T310_EXPIRY = 71, T309_EXPIRY = 70, T308_EXPIRY = 69, DB_COLL_NOTIFY_CONF = 14, DB_COLL_NOTIFY_REQ = 13, DB_GET_CONFIG_REQ = 1,
        /// <summary>
        /// MAX is 86. That is one past the highest code, 85, and equal to the number of other
        /// members, so a check such as value &lt; MAX accepts every defined code.
        /// </summary>
        MAX = 86, DB_SUBSCRIBE_EVENT = 0, T307_EXPIRY = 68, T306_EXPIRY = 67, T305_EXPIRY = 66, T304_EXPIRY = 65, T303_EXPIRY = 64, T302_EXPIRY = 63, T301_EXPIRY = 62, DL_RELEASE_CONF = 61, DL_RELEASE_IND = 60, DL_RELEASE_REQ = 59, DL_ESTABLISH_CONF = 58, DL_ESTABLISH_IND = 57, DL_ESTABLISH_REQ = 56, DL_CEI_DELETE_IND = 55, DL_CEI_CREATE_IND = 54, DL_UNIT_DATA_IND = 53, DL_UNIT_DATA_REQ = 52, DL_DATA_IND = 51, DL_DATA_REQ = 50, T203_EXPIRY = 49, ACKNOWLEDGE_PENDING = 48, CLEAR_PEER_RECEIVER_BUSY = 47, SET_PEER_RECEIVER_BUSY = 46, CLEAR_OWN_RECEIVER_BUSY = 45, SET_OWN_RECEIVER_BUSY = 44, UI_FRAME_QUEUED_UP = 43, I_FRAME_QUEUED_UP = 42, PERSISTENT_DEACTIVATION = 41, T200_EXPIRY = 40, T202_EXPIRY = 39, T201_EXPIRY = 38, MDL_ERROR_RESP = 37, MDL_ERROR_IND = 36, MDL_ASSIGN_REQ = 35, MDL_ASSIGN_IND = 34, MDL_REMOVE_REQ = 33, MDL_UDATA_REQ = 32, MDL_UDATA_IND = 31, MPH_ERROR_IND = 30, MPH_DEACTIVATE_REQ = 29, MPH_DEACTIVATE_IND = 28, MPH_ACTIVATE_IND = 27, PH_CLEAR_RUN_ERROR_IND = 26, PH_SET_RUN_ERROR_IND = 25, PH_DEACTIVATE_ENABLE_RESP = 24, PH_DEACTIVATE_ENABLE_IND = 23, PH_HL_ACTIVITY_END = 22, PH_HL_ACTIVITY_BEGIN = 21, PH_DATA_IND = 20, PH_DEACTIVATE_IND = 19, PH_ACTIVATE_IND = 18, PH_DATA_REQ = 17, PH_DEACTIVATE_REQ = 16, PH_ACTIVATE_REQ = 15, MNG_PORT_START_REQ = 12, MNG_PORT_REMOVE_REQ = 11, MNG_PORT_CREATE_CONF = 10, MNG_PORT_CREATE_REQ = 9, L2_SAP_REMOVE_CONF = 8, L2_SAP_REMOVE_REQ = 7, L2_SAP_CREATE_CONF = 6, L2_SAP_CREATE_REQ = 5, L2_PORT_REMOVE_REQ = 4, L2_PORT_CREATE_CONF = 3, L2_PORT_CREATE_REQ = 2 };
}
