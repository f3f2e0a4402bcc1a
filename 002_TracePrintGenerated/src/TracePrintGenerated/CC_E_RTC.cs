namespace TracePrintGenerated {
    // Router call type
    public enum CC_E_RTC {

        // Call within only queue available
        WAIT_QUEUE = 7,

        // Call : wait for effective
        WAIT_ALWAYS = 6,

        // Call wait
        WAIT = 5,

        // All call refusal
        DONT_ROUT_ALL = 4,

        // Call refusal
        DONT_ROUT = 3,

        // Immediate connection with queue
        ROUT_WITH_QUEUE = 2,

        // Immediate connection attempt
        ROUT = 1,

        /// <summary>
        /// One past the highest call type (WAIT_QUEUE = 7). NONE = 0 sits at the bottom of the
        /// range.
        /// </summary>
        MAX = 8,

        NONE = 0,
    }
}
