namespace TracePrintGenerated {
    // Queue item status of managed object of Cc
    public enum CC_E_QUEUE_ITEM_STATE {

        // Attempting to establish
        TRYING = 5,

        // Theinformation of waiting 1 person
        WAITING_ONE = 4,

        // Attributes changed
        STAT_CHANGED = 2,

        // Standby
        CALLING = 6,

        // Created
        CREATED = 0,

        /// <summary>
        /// One past the highest state (ACTIVE = 7). It is a range bound or count, not a state.
        /// </summary>
        MAX = 8,

        // Activation
        ACTIVE = 7,

        // Queuing
        QUEUED = 3,

        // Deleted
        DELETED = 1,
    }
}
