namespace TracePrintGenerated {
    // A flag that can have three states: enable, disable, and no change
    public enum CC_E_THREE_STATE_FLAG {

        // Unchanged
        NO_CHANGE = 0,

        /// <summary>
        /// One past the highest value (DISABLE = 2). Zero means no change.
        /// </summary>
        MAX = 3,

        // Enable
        ENABLE = 1,

        // Disable
        DISABLE = 2,
    }
}
