/*
 * Progress actions valued 0 to 6, with PAUSE at zero; MAX is 7.
 */
namespace TracePrintGenerated
{
    public enum E_SW_PROGRESS_ACTION
    {
        PLAY_PARAM = 6,
        OFF = 5,
        PLAY_SEQUENCE = 4,
        AGAIN = 2,
        PLAY_SOUND = 1,
        REPEAT = 3,
        MAX = 7,
        PAUSE = 0,
    }
}
