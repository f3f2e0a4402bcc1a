/*
 * Media result codes numbered 0 to 13, with MAX one past the last; zero is UNRESOLVED_URL, so a
 * default-initialised value reads as that code.
 */
namespace TracePrintGenerated {
    // The media result enumeration
    public enum ZENLAVIK_E_MEDIA_RESULT {

        MAX = 14,

        BUFFERING = 13,

        /// <summary>
        /// PLAYING and BUFFERING, 12 and 13, follow codes 0 to 11 in the same range.
        /// </summary>
        PLAYING = 12,

        HTTP_INVALID_URL = 11,

        HTTP_NO_OTHER_PLAYLIST = 10,

        PLAYLIST_PARSE_ERROR = 9,

        HTTP_PARSE_ERROR = 8,

        HTTP_INVALID_CONTENT_TYPE = 7,

        HTTP_MISSING_HEADER_FIELD = 6,

        UNSUPPORTED_CODEC = 5,

        KEEP_ALIVE_ERROR = 4,

        DECODER_ALLOC_ERROR = 3,

        TRANSPORT_FAILED = 2,

        UNSUPPORTED_PROTOCOL = 1,

        // Url location unresolved
        UNRESOLVED_URL = 0,
    }
}
