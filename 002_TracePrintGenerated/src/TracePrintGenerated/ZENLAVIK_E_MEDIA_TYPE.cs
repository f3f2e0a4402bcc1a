namespace TracePrintGenerated {
    // The media type enumeration
    public enum ZENLAVIK_E_MEDIA_TYPE {

        VIDEO = 1,

        AUDIO = 0,

        /// <summary>
        /// One past VIDEO = 1, though it is declared last.
        /// </summary>
        MAX = 2,
    }
}
