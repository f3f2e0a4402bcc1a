/*
 * Names the message codes 0 to 27 of one set, with MAX at 28, one past the highest.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_AVL
    {
        DB_SUBSCRIBE_EVENT = 0,
        DB_GET_CONFIG_REQ = 1,
        ON_HOOK_IND = 2,
        OFF_HOOK_IND = 3,
        FLASH_IND = 4,
        PULSE_NUM_IND = 5,
        RING_ON_REQ = 6,
        RING_ON_CONF = 7,
        RING_CHANGE_PATTERN_REQ = 8,
        RING_CHANGE_PATTERN_CONF = 9,
        RING_OFF_REQ = 10,
        RING_OFF_CONF = 11,
        RING_PULSE_END_IND = 12,
        RING_PULSE_END_RESP = 13,
        REVERSE_ON_REQ = 14,
        REVERSE_ON_CONF = 15,
        REVERSE_OFF_REQ = 16,
        REVERSE_OFF_CONF = 17,
        AOC_PULSE_REQ = 18,
        AOC_PULSE_CONF = 19,
        CLIP_BEFORE_IDLE_TOUT = 20,
        CLIP_AFTER_IDLE_TOUT = 21,
        ERROR_OFF_HOOK = 22,
        TIMER_ERROR_OFF_HOOK = 23,
        TIMER_ERROR_STOP = 24,
        TIMER_ERROR_START = 25,
        /// <summary>
        /// DB_COLL_NOTIFY_REQ is 26 here but 2 in KER_MESS_ENUM_AUX and 4 in KER_MESS_ENUM_BIO, so
        /// a raw number only names a message once its enum is known.
        /// </summary>
        DB_COLL_NOTIFY_REQ = 26,
        DB_COLL_NOTIFY_CONF = 27,
        MAX = 28,
    }
}
