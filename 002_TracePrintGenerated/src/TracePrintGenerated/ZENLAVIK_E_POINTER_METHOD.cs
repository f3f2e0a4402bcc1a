namespace TracePrintGenerated {
    // The pointer method enumeration
    public enum ZENLAVIK_E_POINTER_METHOD {

        /// <summary>
        /// One past END = 3. IGNORE = 0 is the zero value.
        /// </summary>
        MAX = 4,

        END = 3,

        CURRENT = 2,

        BEGIN = 1,

        IGNORE = 0,
    }
}
