/*
 * Line signaling modes numbered 0 to 2; MAX is the exclusive bound.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_SIGNALING_MODE
    {
        SIMPLE = 0,
        REVERSE_POLARITY = 1,
        TARIF_PULSE = 2,

        MAX = 3
    }
}
