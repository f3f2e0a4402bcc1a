/*
 * Status codes from MIME handling: OK is zero, VOID is one, and each of 2 to 0x13 names a distinct
 * failure in header, attribute, encoding or decoding checks. Values run without gaps, so MAX at 20
 * equals the member count.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_STATUS
    {
        OK = 0,
        VOID = 1,
        MAX = 20,
        DECODER_ERROR = 0x13,
        UNSUPPORTED_CHARSET = 0x12,
        UNSUPPORTED_ENCODING = 0x11,
        INVALID_ATTR_SEPARATOR = 0x10,
        UNCLOSED_ATTR_VALUE = 15,
        MISSING_ATTR_VALUE_DQ = 14,
        MISSING_ATTR_EQ_SIGN = 13,
        MISSING_ATTR_NAME = 12,
        NO_MEDIA_SUBTYPE = 11,
        NO_MEDIA_TYPE = 10,
        APE_WITHOUT_DOMAIN = 9,
        UNCLOSED_BRACKET = 8,
        NO_CONTENT_LENGTH = 7,
        UNEXPECTED_EOL = 6,
        CR_WITHOUT_LF = 5,
        NO_COLON = 4,
        NO_HEADER_NAME = 3,
        BUFFER_OVERRUN = 2,
    }
}
