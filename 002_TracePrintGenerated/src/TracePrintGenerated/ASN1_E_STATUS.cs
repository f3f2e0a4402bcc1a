/*
 * ASN.1 status codes; OK is zero and therefore the default value, the others run 1 to 6, and MAX
 * is seven.
 */
namespace TracePrintGenerated
{
    public enum ASN1_E_STATUS
    {
        EOC = 0x01,
        BAD_HEADER = 0x02,
        INCONSISTENT_DATA = 0x03,
        BAD_LENGTH = 0x04,
        ZERO_LENGTH = 0x05,
        INVALID_VALUE = 0x06,
        OK = 0x00,

        MAX = 0x07
    }
}
