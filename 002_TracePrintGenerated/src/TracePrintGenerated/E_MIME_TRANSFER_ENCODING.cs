/*
 * Transfer encodings valued 0 to 4, from 7BIT at zero through BINARY at four; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_MIME_TRANSFER_ENCODING
    {
        MAX = 5,
        ENCODING_BINARY = 4,
        ENCODING_BASE64 = 3,
        ENCODING_QUOTED_PRINTABLE = 2,
        ENCODING_8BIT = 1,
        ENCODING_7BIT = 0,
    }
}
