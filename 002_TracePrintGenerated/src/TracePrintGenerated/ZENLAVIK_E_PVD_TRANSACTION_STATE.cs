namespace TracePrintGenerated {
    // The pvd transaction state enumeration
    public enum ZENLAVIK_E_PVD_TRANSACTION_STATE {

        // The zenlavik E pvd transaction state destroy
        DESTROY = 5,

        /// <summary>
        /// One past ENABLE_DATA = 6. The states are declared out of numeric order.
        /// </summary>
        MAX = 7,

        ENABLE = 3,

        OPEN = 1,

        IDLE = 0,

        ENABLE_DATA = 6,

        DISABLE = 4,

        CLOSE = 2,
    }
}
