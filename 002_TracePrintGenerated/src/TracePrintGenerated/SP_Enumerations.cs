/*
 * Declares the SP_ enumerations as plain int-backed enums. Every enum except SP_E_FLAGS ends with
 * a MAX sentinel. A member without an explicit value takes the previous value plus one, so MAX
 * equals the count of real members. Inserting or reordering members renumbers every member after
 * them, and any value kept or passed around as an integer would then map to a different name.
 * Several enums put DEFAULT at -1, outside that count, while SP_E_FUNCTION puts DEFAULT at 0,
 * inside it.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// ACTIVE is 0, so default(SP_E_CALL_HOLD_STATE) reads as ACTIVE; MAX is 8.
    /// </summary>
    public enum SP_E_CALL_HOLD_STATE
    {
        ACTIVE,
        HOLDED,
        HOLDING,
        HOLDING_DESTROY,
        FREE_CHANNEL,
        RETRIEVING,
        RETRIEVING_DESTROY,
        WAIT_FREE_CHANNEL_QUEUE,
        MAX
    }

    /// <summary>
    /// DEFAULT is -1 and NAME_TIME is 0, so an unset field or default(SP_E_CALL_LIST_TYPE) reads as
    /// NAME_TIME, not DEFAULT; MAX is 4.
    /// </summary>
    public enum SP_E_CALL_LIST_TYPE
    {
        DEFAULT = -1,
        NAME_TIME,
        NUMBER_TIME,
        NAME_LIST,
        NUMBER_LIST,
        MAX
    }

    /// <summary>
    /// CREATED and DELETED come first here, at 0 and 1, so NULL is 2 and MAX is 10. In
    /// SP_E_CON_STATE they sit at the end instead.
    /// </summary>
    public enum SP_E_CALL_STATE
    {
        CREATED,
        DELETED,
        NULL,
        IN_ALERTING,
        OUT_INIT,
        OUT_ALERTING,
        ACTIVE,
        DISCONNECT,
        WAIT_CHANNEL_NULL,
        HANG_UP,
        MAX
    }

    public enum SP_E_CON_HOLD_STATE
    {
        ACTIVE,
        HOLDED,
        WAIT_HOLD_RESP,
        WAIT_RETRIEVE_RESP,
        WAIT_HOLD_FREE_CHANNEL,
        WAIT_RETRIEVE_ALLOC_CHANNEL,
        WAIT_FREE_CHANNEL,
        MAX
    }

    /// <summary>
    /// NULL is 0 and ACTIVE is 8. CREATED and DELETED follow all other states at 14 and 15, and MAX
    /// is 16.
    /// </summary>
    public enum SP_E_CON_STATE
    {
        NULL,
        IN_WAIT_CHANNEL,
        IN_ALERTING,
        OUT_WAIT_CR,
        OUT_WAIT_CHANNEL,
        OUT_INIT,
        OUT_MORE_INFO,
        OUT_ALERTING,
        ACTIVE,
        DISCONNECT,
        RELEASE,
        WAIT_CHANNEL_NULL,
        WAIT_CR_NULL,
        WAIT_FREE_CHANNEL,
        CREATED,
        DELETED,
        MAX
    }

    /// <summary>
    /// DEFAULT is -1, so DDMMYY (0) is what an unset value holds; MAX is 2.
    /// </summary>
    public enum SP_E_DF
    {
        DEFAULT = -1,
        DDMMYY,
        MMDDYY,
        MAX
    }

    /// <summary>
    /// ELEPHANT through MOSQUIDO run 0 to 15 in order, with DEFAULT at -1 outside that range and
    /// MAX at 16.
    /// </summary>
    public enum SP_E_DM
    {
        DEFAULT = -1,
        ELEPHANT,
        TROUBLE,
        BIG_TROUBLE,
        LIGHTHOUSE,
        ON_THE_FLY,
        BLUE_SKY,
        BIG_LIGHTHOUSE,
        BLOMPT,
        MOONWAVE,
        BERLIN_PHONE,
        NIGHTINGALE,
        MELODY,
        DECENT,
        GIRAPH,
        BUZZER,
        MOSQUIDO,
        MAX
    }

    /// <summary>
    /// NONE is 0, so default(SP_E_EXTENDER_TYPE) is NONE; the other nine members run 1 to 9 and MAX
    /// is 10.
    /// </summary>
    public enum SP_E_EXTENDER_TYPE
    {
        NONE,
        SIEMENS_16,
        SIEMENS_90,
        SIEMENS_18,
        STARPOINT_38,
        HIP_8_KEYS,
        HIP_16_KEYS,
        HIP_INFOPANEL,
        YEALINK_EXP40,
        HTEK_UC46,
        MAX
    }

    /// <summary>
    /// Each member is its own bit, so both can be set at once: STATE_TRANSFER | PB_EDIT is 3 and
    /// formats as "STATE_TRANSFER, PB_EDIT". No member is named 0, so an empty set formats as "0".
    /// </summary>
    [System.Flags]
    public enum SP_E_FLAGS
    {
        STATE_TRANSFER = 0x00000001,
        PB_EDIT = 0x00000002
    }

    /// <summary>
    /// DEFAULT is set to 0 here and counts toward MAX, so ESC is 1, PUSH_TO_TALK is 21 and MAX is
    /// 22.
    /// </summary>
    public enum SP_E_FUNCTION
    {
        DEFAULT = 0,
        ESC,
        FLASH,
        STATE,
        INTERCOM,
        PHONE_LIST,
        MUTE,
        REDIAL,
        HANDSFREE,
        MISSED_CALLS,
        DIALED_CALLS,
        RECIEVED_CALLS,
        NO_FUNCTION,
        NEW_MESSAGES,
        PROFILES,
        ACTIVATE_PROFILE,
        CALL_SLOT,
        CLIR,
        DND,
        MONITOR,
        AUTO_ANSWER,
        PUSH_TO_TALK,
        MAX
    }

    public enum SP_E_INCOMING_TYPE
    {
        DEFAULT = -1,
        CLIP,
        CLIP_CPN,
        CLIP_CPN_LIST,
        MAX
    }

    public enum SP_E_INFO_TYPE
    {
        DEFAULT = -1,
        NAME,
        NUMBER,
        PROFILE,
        NAME_PROFILE,
        NUMBER_PROFILE,
        NAME_NUMBER,
        MAX
    }

    /// <summary>
    /// NONE, HOOK_ON and HOOK_OFF take 0 to 2, so N0 to N9 run consecutively from 3 to 12. For
    /// example, N7 (10) minus N0 (3) gives 7. USER is 30 and MAX is 31.
    /// </summary>
    public enum SP_E_KEY
    {
        NONE,
        HOOK_ON,
        HOOK_OFF,
        N0,
        N1,
        N2,
        N3,
        N4,
        N5,
        N6,
        N7,
        N8,
        N9,
        STAR,
        CROSS,
        LEFT,
        RIGHT,
        ENTER,
        PLUS,
        MINUS,
        BACK,
        FLASH,
        LONG_BACK,
        MSG,
        MENU,
        HANDSFREE,
        CALL_LIST,
        MUTE,
        REDIAL,
        DND,
        USER,
        MAX
    }

    /// <summary>
    /// EXTREMLY_FAST is 0 and EXTREMLY_SLOW is 6, with DEFAULT at -1 and MAX at 7.
    /// </summary>
    public enum SP_E_KT
    {
        DEFAULT = -1,
        EXTREMLY_FAST,
        VERY_FAST,
        FAST,
        OPTIMAL,
        SLOW,
        VERY_SLOW,
        EXTREMLY_SLOW,
        MAX
    }

    public enum SP_E_LED_PATTERN
    {
        OFF,
        ON,
        ALERTING,
        PROCEEDING,
        DIALING,
        ERROR,
        MISSED_CALLS,
        MUTE,
        HOLDED,
        MAX
    }

    public enum SP_E_ML
    {
        DEFAULT = -1,
        NAME_TIME,
        NUMBER_TIME,
        LIST_NAMES,
        LIST_NUMBERS,
        MAX
    }

    /// <summary>
    /// ALL is 0, so an unset object type reads as ALL; MAX is 12.
    /// </summary>
    public enum SP_E_OBJECT_TYPE
    {
        ALL,
        SP_STATION,
        MY_SP_STATION,
        PROPERTIES,
        STATION_PROFILE,
        STATION,
        STATION_TYPE,
        USER_PROFILE,
        USER,
        GROUP,
        PORT,
        PORT_TYPE,
        MAX
    }
}
