/*
 * Record class with only IN at one, so zero has no name; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_CLASS
    {
        IN = 1,
        MAX = 2,
    }
}
