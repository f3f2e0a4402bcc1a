/*
 * Tariff pulse modes: none, 12 kHz or 16 kHz; MAX bounds them.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_TARIF_PULSE_MODE
    {
        NONE = 0,
        P12KHZ = 1,
        P16KHZ = 2,

        MAX = 3
    }
}
