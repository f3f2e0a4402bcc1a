namespace TracePrintGenerated {
    // Subtype change setting
    public enum CC_E_SUBTYPE_CHANGE {

        // Change even outbound unknown
        REMAIN = 2,

        // Inbound unknown only
        REPLACE_UNKNOWN = 1,

        // Always change
        REPLACE_ALWAYS = 0,

        /// <summary>
        /// One past the highest setting (REMAIN = 2).
        /// </summary>
        MAX = 3,

        /// <summary>
        /// DEFAULT is -1, below the 0 to MAX range, so a range check alone rejects it.
        /// </summary>
        DEFAULT = -1,
    }
}
