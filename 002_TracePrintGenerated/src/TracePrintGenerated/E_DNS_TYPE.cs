/*
 * Record types using their standard DNS numbers, from A at 1 to NAPTR at 0x23; MAX at 0x24 is one
 * above.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_TYPE
    {
        NAPTR = 0x23,
        SRV = 0x21,
        TXT = 0x10,
        MX = 15,
        HINFO = 13,
        PTR = 12,
        SOA = 6,
        CNAME = 5,
        A = 1,
        MAX = 0x24,
        NS = 2,
    }
}
