namespace TracePrintGenerated {
    // The rm trace state enumeration
    public enum ZENLAVIK_E_RM_TRACE_STATE {

        // The zenlavik E rm trace state destroy
        DESTROY = 3,

        /// <summary>
        /// CREATE = 0 is the zero value. DESTROY = 3 is declared first.
        /// </summary>
        CREATE = 0,

        /// <summary>
        /// One past DESTROY = 3.
        /// </summary>
        MAX = 4,

        DELETE = 2,

        CHANGE = 1,
    }
}
