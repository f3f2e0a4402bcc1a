/*
 * Tariff credit transfer modes numbered 0 to 2; MAX bounds them.
 */
namespace TracePrintGenerated
{
    public enum AOC_E_TARIF_CREDIT_MODE
    {
        NO_FM_TRANS = 0,
        USE_NEW_FM_FIRST = 1,
        USE_TRANS_FM_FIRST = 2,

        MAX = 3,
    }
}
