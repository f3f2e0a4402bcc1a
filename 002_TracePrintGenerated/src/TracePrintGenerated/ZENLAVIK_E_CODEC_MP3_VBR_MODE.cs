namespace TracePrintGenerated {
    // The codec MP3 VBR mode enumeration
    public enum ZENLAVIK_E_CODEC_MP3_VBR_MODE {

        /// <summary>
        /// One past VBR = 4. Values 1 and 2 have no name, so ToString prints them as numbers.
        /// </summary>
        MAX = 5,

        VBR = 4,

        ABR = 3,

        CBR = 0,
    }
}
