/*
 * Mute states idle, muting and muted, values 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_UR_MUTE_STATE
    {
        IDLE = 0x00,
        IN_MUTE = 0x01,
        MUTED = 0x02,

        MAX = 0x03
    }
}
