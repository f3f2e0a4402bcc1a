namespace TracePrintGenerated {
    // The codec MP3 bitrate enumeration
    public enum ZENLAVIK_E_CODEC_MP3_BITRATE {

        /// <summary>
        /// Members are indexes 0 to 13, not rates. For example, BITRATE_128 has the value 7, so use
        /// the name to get the rate.
        /// </summary>
        MAX = 14,

        // BITRATE_384
        BITRATE_384 = 13,

        // BITRATE_320
        BITRATE_320 = 12,

        // BITRATE_256
        BITRATE_256 = 11,

        // BITRATE_224
        BITRATE_224 = 10,

        // BITRATE_192
        BITRATE_192 = 9,

        // BITRATE_160
        BITRATE_160 = 8,

        // BITRATE_128
        BITRATE_128 = 7,

        // BITRATE_112
        BITRATE_112 = 6,

        // BITRATE_96
        BITRATE_96 = 5,

        // BITRATE_80
        BITRATE_80 = 4,

        // BITRATE_64
        BITRATE_64 = 3,

        // BITRATE_56
        BITRATE_56 = 2,

        // BITRATE_48
        BITRATE_48 = 1,

        // BITRATE_32
        BITRATE_32 = 0,
    }
}
