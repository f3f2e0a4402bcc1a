/*
 * Query kinds, SIMPLE at zero and COMPLEX at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_DNS_QUERY_TYPE
    {
        COMPLEX = 1,
        SIMPLE = 0,
        MAX = 2,
    }
}
