/*
 * Authentication methods, SIMPLE at zero, then KERBEROSv5 and NTLMv2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_LDAP_AUTH_METHOD
    {
        SIMPLE = 0,
        MAX = 3,
        NTLMv2 = 2,
        KERBEROSv5 = 1,
    }
}
