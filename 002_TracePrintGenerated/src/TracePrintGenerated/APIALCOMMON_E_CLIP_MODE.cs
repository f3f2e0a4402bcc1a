/*
 * Calling line identification modes: none, FSK or DTMF; MAX bounds them.
 */
namespace TracePrintGenerated
{
    public enum APIALCOMMON_E_CLIP_MODE
    {
        NONE = 0,
        FSK = 1,
        DTMF = 2,

        MAX = 3
    }
}
