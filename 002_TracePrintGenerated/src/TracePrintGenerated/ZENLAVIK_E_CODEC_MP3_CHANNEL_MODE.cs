namespace TracePrintGenerated {
    // The codec MP3 channel mode enumeration
    public enum ZENLAVIK_E_CODEC_MP3_CHANNEL_MODE {

        /// <summary>
        /// One past the highest mode (SINGLE = 3). STEREO = 0 is the zero value.
        /// </summary>
        MAX = 4,

        SINGLE = 3,

        DUAL = 2,

        JOINT_STEREO = 1,

        STEREO = 0,
    }
}
