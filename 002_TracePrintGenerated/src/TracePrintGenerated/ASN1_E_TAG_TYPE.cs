/*
 * ASN.1 universal tag numbers 0x00 to 0x1e, declared out of numeric order with REAL, EXTERNAL and
 * NULL listed last; MAX, 0x1f, lies one past the highest tag here.
 */
namespace TracePrintGenerated
{
    public enum ASN1_E_TAG_TYPE
    {
        EOC = 0x00,
        BOOLEAN = 0x01,
        INTEGER = 0x02,
        BIT_STRING = 0x03,
        OCTET_STRING = 0x04,
        OID = 0x06,

        OBJECT_DESCR = 0x07,
        EMBEDDED_PDV = 0x0b,
        ENUMERATED = 0x0a,

        UTF8_STRING = 0x0c,

        RESERVED1 = 0x0d,
        RESERVED2 = 0x0e,
        RESERVED3 = 0x0f,

        /// <summary>
        /// Combined with the constructed form bit 0x20 from the tag form enum, a SEQUENCE
        /// identifier octet is 0x30 and a SET identifier octet is 0x31.
        /// </summary>
        SEQUENCE = 0x10,
        SET = 0x11,

        NUMERIC_STRING = 0x12,
        PRINTABLE_STRING = 0x13,

        T61_STRING = 0x14,
        VIDEOTEX_STRING = 0x15,

        IA5_STRING = 0x16,
        UTC_TIME = 0x17,
        GENERALIZED_TIME = 0x18,
        GRAPHIC_STRING = 0x19,
        VISIBLE_STRING = 0x1a,
        GENERAL_STRING = 0x1b,
        UNIVERSAL_STRING = 0x1c,
        RESERVED4 = 0x1d,

        BMP_STRING = 0x1e,

        REAL = 0x09,
        EXTERNAL = 0x08,
        NULL = 0x05,

        MAX = 0x1f
    }
}
