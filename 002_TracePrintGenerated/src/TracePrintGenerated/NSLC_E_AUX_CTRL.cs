/*
 * Control message codes 0 to 14 with MAX as 15. Each of these names and values matches the first
 * fifteen members of NSLC_E_BIO_CTRL.
 */
namespace TracePrintGenerated {
    public enum NSLC_E_AUX_CTRL {
        MAX = 15,
        /// <summary>
        /// From 5 to 14, each _CONF code is one above its _REQ code, so requests and confirmations
        /// form adjacent pairs.
        /// </summary>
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
