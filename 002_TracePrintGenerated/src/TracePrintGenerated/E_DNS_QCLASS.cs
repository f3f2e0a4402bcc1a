/*
 * Query classes IN (1) and ALL (255); MAX at 0x100 is one past every byte value.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_QCLASS
    {
        ALL = 0xff,
        IN = 1,
        MAX = 0x100,
    }
}
