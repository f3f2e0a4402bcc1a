/*
 * ASN.1 string kinds, covering time formats and character sets, values 0 to 7; MAX is eight.
 */
namespace TracePrintGenerated
{
    public enum ASN1_E_STRING_TYPE
    {
        NONE = 0x00,

        UTC_TIME = 0x01,
        GENERALIZED = 0x02,

        PRINTABLE = 0x03,
        IA5 = 0x04,
        LATIN1 = 0x05,

        BMP = 0x06,
        BMP_REVERSED = 0x07,

        MAX = 0x08
    }
}
