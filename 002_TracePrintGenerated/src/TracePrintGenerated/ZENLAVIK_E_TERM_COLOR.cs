namespace TracePrintGenerated {
    // The term color enumeration
    public enum ZENLAVIK_E_TERM_COLOR {

        /// <summary>
        /// One past DEFAULT = 16. Values 0 to 15 match ZENLAVIK_E_STDIO_COLOR.
        /// </summary>
        MAX = 17,

        /// <summary>
        /// DEFAULT = 16 has no counterpart in ZENLAVIK_E_STDIO_COLOR, whose MAX is 16.
        /// </summary>
        DEFAULT = 16,

        WHITE = 15,

        YELLOW = 14,

        LIGHT_MAGENTA = 13,

        LIGHT_RED = 12,

        LIGHT_CYAN = 11,

        LIGHT_GREEN = 10,

        LIGHT_BLUE = 9,

        DARK_GRAY = 8,

        LIGHT_GRAY = 7,

        BROWN = 6,

        MAGENTA = 5,

        RED = 4,

        CYAN = 3,

        GREEN = 2,

        BLUE = 1,

        BLACK = 0,
    }
}
