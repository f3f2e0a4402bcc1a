/*
 * Cache kinds none, CLIP and CPN, values 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum CC_E_CONNECTOR_CACHE
    {
        NONE = 0,
        CLIP = 1,
        CPN = 2,

        MAX = 3
    }
}
