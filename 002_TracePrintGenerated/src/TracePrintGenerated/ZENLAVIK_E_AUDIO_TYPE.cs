namespace TracePrintGenerated {
    // The audio type enumeration
    public enum ZENLAVIK_E_AUDIO_TYPE {

        /// <summary>
        /// One past the highest audio type (CHANNEL = 1).
        /// </summary>
        MAX = 2,

        CHANNEL = 1,

        PROGRESS = 0,
    }
}
