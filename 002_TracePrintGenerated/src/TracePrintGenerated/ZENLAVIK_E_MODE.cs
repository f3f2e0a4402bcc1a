namespace TracePrintGenerated {
    // Audio source type
    public enum ZENLAVIK_E_MODE {

        /// <summary>
        /// RXTX = 3 equals RX | TX (1 | 2), though this enum has no Flags attribute.
        /// </summary>
        MAX = 4,

        // Send/Receive
        RXTX = 3,

        // For Sending
        TX = 2,

        // For receiving
        RX = 1,

        NONE = 0,
    }
}
