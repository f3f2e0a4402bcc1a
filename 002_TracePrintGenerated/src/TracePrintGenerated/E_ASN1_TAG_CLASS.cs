/*
 * Tag classes as the top two bits of a tag byte; MAX at 0xC1 is one above PRIVATE.
 */
namespace TracePrintGenerated
{
    public enum E_ASN1_TAG_CLASS
    {
        PRIVATE = 0xc0,
        MAX = 0xc1,
        CONTEXT = 0x80,
        APPLICATION = 0x40,
        UNIVERSAL = 0,
    }
}
