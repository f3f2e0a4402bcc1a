/*
 * Control message codes 0 to 24 without gaps, with MAX as 25. Codes 0 to 14 match NSLC_E_AUX_CTRL
 * by name and value, so a cast between the two enums in that range gives the member of the same
 * name.
 */
namespace TracePrintGenerated {
    public enum NSLC_E_BIO_CTRL {
        MAX = 25,
        OUT_DATA_STATE_CONF = 24,
        OUT_DATA_STATE_REQ = 23,
        OUT_FLUSH_REQ = 22,
        IN_DATA_IND = 21,
        IN_STOP_CONF = 20,
        IN_STOP_REQ = 19,
        IN_START_CONF = 18,
        IN_START_REQ = 17,
        /// <summary>
        /// Codes from 15 upward add data and input control. OUT_DATA_REQ at 15 pairs with
        /// OUT_DATA_CONF at 16, IN_START and IN_STOP pair at 17 to 20, and OUT_DATA_STATE pairs at
        /// 23 and 24. IN_DATA_IND at 21 and OUT_FLUSH_REQ at 22 have no partner.
        /// </summary>
        OUT_DATA_CONF = 16,
        OUT_DATA_REQ = 15,
        CONNECT_RX_CONF = 14,
        CONNECT_RX_REQ = 13,
        CONNECT_TX_CONF = 12,
        CONNECT_TX_REQ = 11,
        PORT_STOP_CONF = 10,
        PORT_STOP_REQ = 9,
        PORT_START_CONF = 8,
        PORT_START_REQ = 7,
        PORT_CONFIG_CONF = 6,
        PORT_CONFIG_REQ = 5,
        PORT_REMOVED_IND = 4,
        PORT_DETECT_RESP = 3,
        PORT_NO_PRESENT_IND = 2,
        PORT_ERROR_IND = 1,
        PORT_DETECT_IND = 0,
    }
}
