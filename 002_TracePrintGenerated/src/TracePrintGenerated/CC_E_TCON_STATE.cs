namespace TracePrintGenerated {
    // The status of the TCON of a managed object of Cc
    public enum CC_E_TCON_STATE {

        // Creating
        CREATE = 12,

        // Separation
        DETACH = 11,

        // binding
        ATTACH = 10,

        // Canceling
        CANCELED = 9,

        // Routed
        ROUTED = 8,

        // Searching again
        ROUTING_AGAIN = 7,

        // Analyzing Overlap Receive
        OVERLAP_ANALYZE = 5,

        // Analyzing Setup
        ANALYZE_SETUP = 4,

        // Checking the trunk of a Call request
        CHECK_PORT_IN = 3,

        // Waiting for incoming call check
        WAIT_CHECK_IN_CALL = 2,

        // AOC creation request
        WAIT_AOC_TRANS_CREATE = 1,

        /// <summary>
        /// One past the highest state (DELETE = 13). Values are declared out of numeric order.
        /// </summary>
        MAX = 14,

        // Deleting
        DELETE = 13,

        // Routing
        ROUTING = 6,

        // idle
         NULL = 0,
    }
}
