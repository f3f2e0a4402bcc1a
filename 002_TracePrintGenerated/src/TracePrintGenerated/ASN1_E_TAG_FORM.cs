/*
 * Constructed is 0x20, the form bit of an ASN.1 identifier octet; primitive is zero.
 */
namespace TracePrintGenerated
{
    public enum ASN1_E_TAG_FORM
    {
        PRIMITIVE = 0x00,
        CONSTRUCTED = 0x20,

        MAX = 0x21
    }
}
