/*
 * Object identifier kinds known to the ASN.1 code; SHA1 is declared last but holds zero, so it is
 * the enum's default value, and MAX, 14, bounds the values 0 to 13.
 */
namespace TracePrintGenerated
{
    public enum ASN1_E_OID
    {        
        RSA_ENCRYPTION = 1,
        MD5_WITH_RSA_ENCRYPTION = 2,
        SHA1_WITH_RSA_ENCRYPTION = 3,
        ORGANIZATIONAL_UNIT_NAME = 4,
        COMMON_NAME = 5,
        AUTHORITY_KEY_IDENTIFIER = 6,
        SUBJECT_KEY_IDENTIFIER = 7,
        DOMAIN_COMPONENT = 8,

        ENROLL_CERTTYPE_EXTENSION = 9,
        KEY_USAGE = 10,
        BASIC_CONSTRAINTS = 11,
        CRL_DISTRIBUTION_POINTS = 12,
        CA_KEY_CERT_INDEX_PAIR = 13,        
        
        SHA1 = 0,        

        MAX = 14
    }
}
