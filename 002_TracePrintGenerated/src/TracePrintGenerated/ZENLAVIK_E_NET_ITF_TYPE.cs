namespace TracePrintGenerated {
    // The net ITF type enumeration
    public enum ZENLAVIK_E_NET_ITF_TYPE {

        /// <summary>
        /// One past ETH = 1. LOOPBACK = 0 is the zero value.
        /// </summary>
        MAX = 2,

        ETH = 1,

        LOOPBACK = 0,
    }
}
