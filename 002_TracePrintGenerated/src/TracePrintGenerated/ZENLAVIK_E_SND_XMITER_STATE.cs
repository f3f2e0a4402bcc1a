namespace TracePrintGenerated {
    // The snd xmiter state enumeration
    public enum ZENLAVIK_E_SND_XMITER_STATE {

        /// <summary>
        /// One past NOT_SYNCHRONOUS = 1. SYNCHRONOUS = 0 is the zero value.
        /// </summary>
        MAX = 2,

        NOT_SYNCHRONOUS = 1,

        SYNCHRONOUS = 0,
    }
}
