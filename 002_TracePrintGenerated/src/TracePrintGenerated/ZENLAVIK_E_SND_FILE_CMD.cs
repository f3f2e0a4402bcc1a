namespace TracePrintGenerated {
    // The snd file command enumeration
    public enum ZENLAVIK_E_SND_FILE_CMD {

        /// <summary>
        /// One past SEEK = 2. RUN = 0 is the zero value.
        /// </summary>
        MAX = 3,

        SEEK = 2,

        PAUSE = 1,

        RUN = 0,
    }
}
