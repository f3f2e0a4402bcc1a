namespace TracePrintGenerated {
    // The player phrase type enumeration
    public enum ZENLAVIK_E_PLAYER_PHRASE_TYPE {

        /// <summary>
        /// One past FILE_ID = 2. PROGRESS = 0 is the zero value.
        /// </summary>
        MAX = 3,

        FILE_ID = 2,

        FILE = 1,

        PROGRESS = 0,
    }
}
