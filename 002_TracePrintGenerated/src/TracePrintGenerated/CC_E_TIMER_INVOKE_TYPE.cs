namespace TracePrintGenerated {
    // Invoke types
    public enum CC_E_TIMER_INVOKE_TYPE {

        // Call in all cases without considering the call queue
        NO_QUEUE = 2,

        /// <summary>
        /// One past the highest type (NO_QUEUE = 2). The zero value is ALWAYS.
        /// </summary>
        MAX = 3,

        // Do not call handler
        NEVER = 1,

        // Only when the call queue information is available
        ALWAYS = 0,
}
}
