/*
 * Tariff prefix kinds numbered 0 to 2; MAX is the exclusive bound.
 */
namespace TracePrintGenerated
{
    public enum AOC_E_TARIF_PREFIX_TYPE
    {
        ZONE = 0,
        VIP = 1,
        PREFIX = 2,

        MAX = 3
    }
}
