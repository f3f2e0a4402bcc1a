namespace TracePrintGenerated {
    // The queue status of a managed object of Cc
    public enum CC_E_QUEUE_STATION_STATE {

        // Status that cannot be served
        INVALID = 4,

        // Alerting status
        ALERTING = 3,

        // Individual items are waiting
        WAITING = 2,

        // Attempt to establish a connection with individual items
        TRYING = 1,

        /// <summary>
        /// One past the highest state (INVALID = 4). It is a bound, not a state.
        /// </summary>
        MAX = 5,

        // Idle status
        IDLE = 0,
    }
}
