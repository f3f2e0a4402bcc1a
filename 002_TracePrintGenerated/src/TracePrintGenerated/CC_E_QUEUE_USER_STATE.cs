namespace TracePrintGenerated {
    // The state of the queue user of a managed object of Cc
    public enum CC_E_QUEUE_USER_STATE {

        // Easy status
        RELAXING = 4,

        // The number of calls has changed
        COUNTS_CHANGED = 2,

        // Normal status
        NORMAL = 3,

        // Created
        CREATED = 0,

        /// <summary>
        /// One past the highest state (RELAXING = 4). It is a bound, not a state.
        /// </summary>
        MAX = 5,

        // deleted
        DELETED = 1,
    }
}
