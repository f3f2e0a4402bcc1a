namespace TracePrintGenerated {
    // The storage data class enumeration
    public enum ZENLAVIK_E_STORAGE_DATA_CLASS {
        /// <summary>
        /// One past OP = 2. NOTIFY = 0 is the zero value.
        /// </summary>
        MAX = 3,

        OP = 2,

        ITEM_NOTIFY = 1,

        NOTIFY = 0,
    }
}
