namespace TracePrintGenerated {
    // The audio control type enumeration
    public enum ZENLAVIK_E_AUDIO_CONTROL_TYPE {

        /// <summary>
        /// One past the highest control type (ENDPOINT_VOLUME = 1).
        /// </summary>
        MAX = 2,

        ENDPOINT_VOLUME = 1,

        DEFAULT_VOLUME = 0,
    }
}
