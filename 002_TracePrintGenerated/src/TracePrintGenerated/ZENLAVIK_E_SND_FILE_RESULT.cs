namespace TracePrintGenerated {
    // The snd file result enumeration
    public enum ZENLAVIK_E_SND_FILE_RESULT {

        /// <summary>
        /// One past FORMAT_NOT_SUPPORTED. The zero value FILE_DOES_NOT_EXIST is an error.
        /// </summary>
        MAX = 2,

        FORMAT_NOT_SUPPORTED = 1,

        FILE_DOES_NOT_EXIST = 0,
    }
}
