/*
 * Query types using their standard DNS numbers, from A at 1 to ALL at 255; MAX at 0x100 is one
 * past a byte.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_QTYPE
    {
        ALL = 0xff,
        MAILB = 0xfd,
        AXFR = 0xfc,
        NAPTR = 0x23,
        SRV = 0x21,
        TXT = 0x10,
        MX = 15,
        HINFO = 13,
        PTR = 12,
        SOA = 6,
        CNAME = 5,
        A = 1,
        MAX = 0x100,
        NS = 2,
    }
}
