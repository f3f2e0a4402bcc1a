/*
 * CLIP sending states: idle before, sending, idle after; MAX is four.
 */
namespace TracePrintGenerated
{
    public enum AVL_E_CON_CLIP_STATE
    {
        NULL = 0x00,
        BEFORE_IDLE = 0x01,
        SENDING = 0x02,
        AFTER_IDLE = 0x03,

        MAX = 0x04
    }
}
