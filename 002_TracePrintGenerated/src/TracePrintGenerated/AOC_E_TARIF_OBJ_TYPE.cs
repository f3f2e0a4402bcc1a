/*
 * Tariff object kinds numbered 0 to 3, with MAX as the bound.
 */
namespace TracePrintGenerated
{
    public enum AOC_E_TARIF_OBJ_TYPE
    {
        PORT = 0,
        STATION = 1,
        USER = 2,
        SIM = 3,

        MAX = 4
    }
}
