namespace TracePrintGenerated {
    // The audio channel enumeration
    public enum ZENLAVIK_E_AUDIO_CHANNEL {

        /// <summary>
        /// One past the highest channel. LEFT = 0 is the zero value.
        /// </summary>
        MAX = 2,

        // Right
        RIGHT = 1,

        // Left
        LEFT = 0,
    }
}
