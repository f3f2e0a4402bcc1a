/*
 * Declares int-backed enumerations for phone, port, terminal and user states, supplementary
 * services, voicemail and conference settings, and media-channel, DSP, fax, jitter-buffer and RTP
 * parameters. The file has no methods, fields or shared state, so there is no call order to
 * respect. Each member is a fixed int constant, which means a value casts to and from int and
 * formats by member name. The enums marked with FlagsAttribute give each member its own bit so
 * members combine with bitwise OR. The rest list mutually exclusive codes, and many of them end
 * with a MAX member.
 */
namespace TracePrintGenerated {
    /// <summary>
    /// Each member is a distinct power of two from 1 to 512, so HAS_MUTE | HAS_DND is 12 and
    /// formats as both names. No member is zero, so an empty set formats as "0". A bit that no
    /// member covers, such as 1024, makes the whole value format as a bare number.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SP_E_PHONE_FLAGS : int {
        DTMF_DISABLED = 512,
        KEY_UP_DOWN = 256,
        KEY_LABELING = 128,
        HAS_HANDSFREE = 64,
        HAS_CALL_LIST = 32,
        HAS_MSG = 16,
        HAS_MUTE = 8,
        HAS_DND = 4,
        HAS_REDIAL = 2,
        BACK_RELEASE = 1,
    }
    
    /// <summary>
    /// NAME_LIST and NAME_NUMBER take 0 and 1, and MAX equals their count. DEFAULT at -1 lies
    /// outside the 0 to MAX-1 range, so it never collides with a real list type.
    /// </summary>
    public enum SP_E_PHONE_LIST_TYPE : int {
        NAME_NUMBER = 1,
        NAME_LIST = 0,
        MAX = 2,
        DEFAULT = -1,
    }
    
    /// <summary>
    /// Values run from NULL at 0 to DELETED at 5, and MAX is 6, one past the highest. The
    /// declaration order differs from the value order, so any comparison goes by number: CREATED
    /// (4) is above READY (3).
    /// </summary>
    public enum SP_E_PORT_STATE : int {
        READY = 3,
        WAIT_LOGIN_LOGOUT = 2,
        WAIT_LOGIN = 1,
        CREATED = 4,
        MAX = 6,
        DELETED = 5,
        NULL = 0,
    }
    
    /// <summary>
    /// Five independent bits. MIC_HF | SPK_HF is 12, and adding MUTED gives 28 without touching the
    /// other bits.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SP_E_SPEAKERS : int {
        MUTED = 16,
        MIC_HF = 8,
        SPK_HF = 4,
        MIC_MAIN = 2,
        SPK_MAIN = 1,
    }
    
    /// <summary>
    /// Members cover 0 to 7 with no gaps, so MAX (8) equals the member count and every member can
    /// index an array of MAX entries.
    /// </summary>
    public enum SP_E_SPEC_CHARS : int {
        MENU_SEL = 7,
        EDIT_RIGHT = 6,
        EDIT_LEFT = 5,
        VOL_NO = 4,
        VOL_YES = 3,
        VOL_RIGHT = 2,
        VOL_LEFT = 1,
        CURSOR = 0,
        MAX = 8,
    }
    
    /// <summary>
    /// STATION, PORT and USER take 0 to 2, and MAX 3 is their count.
    /// </summary>
    public enum SP_E_STATE_OBJECT : int {
        USER = 2,
        PORT = 1,
        STATION = 0,
        MAX = 3,
    }
    
    /// <summary>
    /// Every value from NONE at 0 to 53 has a member, and MAX is 54, so the set is dense. ANALOG,
    /// ISDN and GSM take 1 to 3 and IP takes 9, all in the same number space as the other members,
    /// so a range test on 4 and up does not separate them.
    /// </summary>
    public enum SP_E_TERMINAL_TYPE : int {
        HIP_6_KEYS_KEYBOARD = 53,
        HIP_6_KEYS_DISPLAY = 52,
        HIP_6_KEYS = 51,
        HIP_3_KEYS_KEYBOARD = 50,
        HIP_3_KEYS = 49,
        HIP_1_KEY_KEYBOARD = 48,
        HIP_1_KEY = 47,
        HTEK_UC926 = 46,
        HTEK_UC924 = 45,
        HTEK_UC923 = 44,
        HTEK_UC912 = 43,
        HTEK_UC903 = 42,
        HTEK_UC902 = 41,
        CISCO_SPA525G2 = 40,
        CISCO_SPA504G = 39,
        STARPOINT_IP_T42S = 38,
        STARPOINT_IP_T19PE2 = 37,
        STARPOINT_IP_T27P = 36,
        STARPOINT_IP_T29G = 35,
        STARPOINT_IP_T21P = 34,
        STARPOINT_IP_T48G = 33,
        STARPOINT_IP_W52P = 32,
        STARPOINT_IP_T19P = 31,
        STARPOINT_IP_T23G = 30,
        STARPOINT_IP_T46G = 29,
        STARPOINT_IP_YV3 = 28,
        STARPOINT_IP_YV2 = 27,
        STARPOINT_IP_VP530 = 26,
        STARPOINT_IP_VP2009 = 25,
        STARPOINT_IP_T38 = 24,
        STARPOINT_IP_T32 = 23,
        STARPOINT_IP_T28 = 22,
        STARPOINT_IP_T26 = 21,
        STARPOINT_IP_T22 = 20,
        STARPOINT_IP_T20 = 19,
        SIEMENS_OPENSTAGE_60T = 18,
        SIEMENS_OPENSTAGE_40T = 17,
        SIEMENS_OPENSTAGE_30T = 16,
        SIEMENS_OPENSTAGE_20T = 15,
        SIEMENS_OPENSTAGE_15T = 14,
        SIEMENS_OPENSTAGE_10T = 13,
        SIEMENS_OPTISET_E_ADVANCE_PLUS = 12,
        SIEMENS_OPTISET_E_STANDARD = 11,
        SIEMENS_OPTISET_E_ENTRY = 10,
        SIEMENS_OPTIPOINT_500_ADVANCE = 8,
        SIEMENS_OPTIPOINT_500_ECONOMY = 7,
        SIEMENS_OPTIPOINT_500_STANDARD = 6,
        SIEMENS_OPTIPOINT_500_BASIC = 5,
        SIEMENS_OPTIPOINT_500_ENTRY = 4,
        ISDN = 2,
        ANALOG = 1,
        GSM = 3,
        MAX = 54,
        IP = 9,
        NONE = 0,
    }
    
    /// <summary>
    /// NULL is 0, so a zero-initialised field reads as NULL. CREATED (3) and DELETED (4) are
    /// numerically above READY (1).
    /// </summary>
    public enum SP_E_TERM_STATE : int {
        WAIT_OBJECTS = 2,
        READY = 1,
        CREATED = 3,
        MAX = 5,
        DELETED = 4,
        NULL = 0,
    }
    
    /// <summary>
    /// T24H is 0 and is therefore the default(SP_E_TF) value. DEFAULT at -1 lies outside the 0 to
    /// MAX-1 range, matching SP_E_PHONE_LIST_TYPE.
    /// </summary>
    public enum SP_E_TF : int {
        T12H = 1,
        T24H = 0,
        MAX = 2,
        DEFAULT = -1,
    }
    
    /// <summary>
    /// Four single-bit flags: TONE_IN | TONE_OUT | TONE_TOUT is 7, and CANCEL_ABLE is the next bit,
    /// 8.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SST_E_AUX_FLAG : int {
        CANCEL_ABLE = 8,
        TONE_TOUT = 4,
        TONE_OUT = 2,
        TONE_IN = 1,
    }
    
    /// <summary>
    /// Every bit from 1 to 8192 is used. Each IN_SMS_*_LOCK member is the bit directly above its
    /// base, so doubling the base gives the lock: IN_SMS_ON 16 becomes IN_SMS_ON_LOCK 32, and
    /// IN_SMS_READY 1024 becomes 2048.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SST_E_BIO_FLAG : int {
        OUT_ALERTING_MODE_ON = 8192,
        OUT_STATE_ON = 4096,
        IN_SMS_READY_LOCK = 2048,
        IN_SMS_READY = 1024,
        IN_SMS_ERR_LOCK = 512,
        IN_SMS_ERR = 256,
        IN_SMS_OFF_LOCK = 128,
        IN_SMS_OFF = 64,
        IN_SMS_ON_LOCK = 32,
        IN_SMS_ON = 16,
        IN_MONITOR = 8,
        IN_WHOLE_PROGRESS = 4,
        OUT_WHOLE_PROGRESS = 2,
        OUT = 1,
    }
    
    /// <summary>
    /// NONE is 0 and MAX 5 is one past OFF_PULSE. ON and OFF, and ON_PULSE and OFF_PULSE, sit on
    /// consecutive numbers.
    /// </summary>
    public enum SST_E_BIO_RELE_OUT_ACTION : int {
        OFF_PULSE = 4,
        ON_PULSE = 3,
        OFF = 2,
        ON = 1,
        MAX = 5,
        NONE = 0,
    }
    
    public enum SST_E_BIO_TIMEOUT_ACTION : int {
        CALL = 2,
        CLEARING = 1,
        MAX = 3,
        NONE = 0,
    }
    
    /// <summary>
    /// The only defined bit is 1, so a value of 0 or any other bit pattern formats as a number, not
    /// a name.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SST_E_SCTRL_FLAG : int {
        ASSIST_VISIBLE = 1,
    }
    
    /// <summary>
    /// By value the order is UNREADY 0, READY 1, ERROR 2, OK 3, with MAX at 4, which differs from
    /// the declaration order.
    /// </summary>
    public enum SST_E_SCTRL_STATE : int {
        OK = 3,
        READY = 1,
        UNREADY = 0,
        MAX = 4,
        ERROR = 2,
    }
    
    [System.FlagsAttribute()]
    public enum SS_B_VM_RECORD_QUERY_FLAG : int {
        DELETE = 4,
        HANDLED = 2,
        NEW_ONLY = 1,
    }
    
    /// <summary>
    /// The members are declared out of numeric order, but the bits 1, 2, 4 and 8 are distinct, so
    /// CFEC | CFU | GREETING is 13.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SS_B_VM_USER_PARAM_SET : int {
        CFU = 4,
        CFNA = 2,
        CFEC = 1,
        GREETING = 8,
    }
    
    /// <summary>
    /// FIRST at 0 and NONE at 1 are separate members, so default(SS_E_BRIDGE_STATE) is FIRST, not
    /// NONE. SS_E_CHANNEL_STATE uses the same names and values.
    /// </summary>
    public enum SS_E_BRIDGE_STATE : int {
        WAIT_CONF = 2,
        MAX = 4,
        ALLOCATED = 3,
        NONE = 1,
        FIRST = 0,
    }
    
    /// <summary>
    /// NULL is 0 and the WAITING_* steps run 1 to 5. CREATED and DELETED come after them at 6 and
    /// 7, and MAX is 8.
    /// </summary>
    public enum SS_E_CB_CON_STATE : int {
        CREATED = 6,
        MAX = 8,
        DELETED = 7,
        NULL = 0,
        WAITING_TRANSFER_CONF = 5,
        WAITING_TRANSFER = 4,
        WAITING_TONE = 3,
        WAITING_SECOND = 2,
        WAITING_ACTIVATE = 1,
    }
    
    /// <summary>
    /// Five single bits from 1 to 16, so a value with every flag set is 31.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SS_E_CB_FLAGS : int {
        AUTO_ACTIVATE = 16,
        DESTROY_AFTER_TRANSFER = 8,
        SECOND_OWNER = 4,
        REPEAT_ALERT = 2,
        REPEAT_EC = 1,
    }
    
    /// <summary>
    /// The bits 1, 2, 4 and 8 are each used once despite the out-of-order declaration.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SS_E_CB_LEG_FLAGS : int {
        TRANSFER_RETURN = 2,
        DISABLE_FORWARDING = 8,
        SIMULATE_HOLD_CLIP = 4,
        FORCE_QUEUE = 1,
    }
    
    public enum SS_E_CF_ACTIVE_TYPE : int {
        ROOM = 2,
        USER = 1,
        MAX = 3,
        UNKNOWN = 0,
    }
    
    public enum SS_E_CF_CON_EXT : int {
        MAX = 3,
        CHANGED_TO_EXT = 2,
        EXT = 1,
        NORM = 0,
    }
    
    /// <summary>
    /// CREATED is 0 and DESTROYED is 1, so a zero default reads as CREATED. The other states take 2
    /// to 9, and MAX is 10.
    /// </summary>
    public enum SS_E_CF_CON_STATE : int {
        STARTED = 8,
        CLEARING = 9,
        CREATED = 0,
        MAX = 10,
        FREE_BRIDGE = 7,
        REARRANGE = 6,
        ALLOC_BRIDGE = 5,
        WAIT_EXT = 4,
        WAIT_VPS = 3,
        WAIT_START = 2,
        DESTROYED = 1,
    }
    
    [System.FlagsAttribute()]
    public enum SS_E_CF_ROOM : int {
        UNKNOWN_DIAL_OTHERS = 2,
        ONLY_ITEMS = 1,
        ASSIST_VISIBLE = 4,
    }
    
    [System.FlagsAttribute()]
    public enum SS_E_CF_ROOM_ACTIVE_ITEM : int {
        MUTED = 2,
    }
    
    /// <summary>
    /// MUTED is 4 here but 2 in SS_E_CF_ROOM_ACTIVE_ITEM, so moving a MUTED bit between the two
    /// types needs a mapping by name, not a plain int cast.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SS_E_CF_ROOM_ITEM : int {
        FORCE_DESTROY = 8,
        MUTED = 4,
        DIAL_OTHERS = 1,
        DIAL = 2,
    }
    
    /// <summary>
    /// Same 0/1 split as SS_E_CF_CON_STATE (CREATED 0, DESTROYED 1). CLEARED is the highest at 9,
    /// and MAX is 10.
    /// </summary>
    public enum SS_E_CF_VPS_STATE : int {
        OPONENT = 8,
        STARTED = 6,
        CREATED = 0,
        MAX = 10,
        CLEARED = 9,
        ECT = 7,
        WAIT_START = 5,
        DISCONNECT_OPONENT = 4,
        GET_OPONENT_INFO_SINGLE = 3,
        GET_OPONENT_INFO = 2,
        DESTROYED = 1,
    }
    
    public enum SS_E_CHANNEL_STATE : int {
        WAIT_CONF = 2,
        MAX = 4,
        ALLOCATED = 3,
        NONE = 1,
        FIRST = 0,
    }
    
    /// <summary>
    /// ATTACH 0, DETACH 1 and FREED 2, with MAX 3 as the count.
    /// </summary>
    public enum SS_E_CON_ACTION : int {
        DETACH = 1,
        ATTACH = 0,
        MAX = 3,
        FREED = 2,
    }
    
    public enum SS_E_CTC_CON_STATE : int {
        DEFAULT_DEST = 6,
        TRYING = 1,
        CREATED = 0,
        MAX = 8,
        GET_ECT = 7,
        WAIT_DETECTION = 5,
        PLAYING_DETECTOR = 4,
        WAIT_DETECTOR = 3,
        WAIT_INTERVAL = 2,
    }
    
    public enum SS_E_DISA_STRATEGY : int {
        ALERTING = 1,
        IMMEDIATE = 0,
        MAX = 2,
    }
    
    /// <summary>
    /// FIRST 0 and NONE 1 again precede the working states, so a zero-initialised value is FIRST.
    /// </summary>
    public enum SS_E_DTMF_STATE : int {
        MAX = 5,
        ACTIVE = 4,
        NONE = 1,
        INIT = 3,
        OPENING = 2,
        FIRST = 0,
    }
    
    public enum SS_E_INFO_STATE : int {
        READY = 1,
        MAX = 6,
        INIT_PARS = 5,
        DEST_INFO = 4,
        CP_AGAIN = 3,
        CP = 2,
        FIRST = 0,
    }
    
    public enum SS_E_PLAY_STATE : int {
        WAIT_CONF = 5,
        MAX = 6,
        PLAYING = 4,
        ACTIVE = 3,
        NONE = 1,
        INIT = 2,
        FIRST = 0,
    }
    
    /// <summary>
    /// ALREADY_EXISTS is 0, so a zero-initialised field of this type reads as ALREADY_EXISTS.
    /// </summary>
    public enum SS_E_PROFILE_ERR : int {
        NOT_FOUND = 2,
        MAX = 3,
        TOO_MANY_PROFILES = 1,
        ALREADY_EXISTS = 0,
    }
    
    public enum SS_E_RESERVE_USER_TYPE : int {
        BUSY = 0,
        MAX = 3,
        QUEUE = 2,
        NO_ANSWER = 1,
    }
    
    /// <summary>
    /// Every value from 0 to 92 has a member, and MAX is 93. PARK (11) and ALARM (20) are declared
    /// last, so a member's position in the list does not give its number. DUMMY_01 to DUMMY_06 take
    /// 1 to 6, and DUMMY_08 and DUMMY_09 take 56 and 57.
    /// </summary>
    public enum SS_E_SERVICE : int {
        ACD_GLOBAL_LOGOUT = 92,
        ACD_GLOBAL_LOGIN = 91,
        ACD_LOGOUT = 90,
        ACD_LOGIN = 89,
        VM_CHANGE_USER_PIN = 88,
        VM_DELETE_ALL_RECORDS = 87,
        VM_GET_RECORD_INFO = 86,
        VM_ANSWER_RECORD = 85,
        VM_DELETE_RECORD = 84,
        VM_PLAY_PREV_RECORD = 83,
        VM_PLAY_NEXT_RECORD = 82,
        VM_PLAY_RECORD = 81,
        VM_GET_NEW_RECORD_INFO = 80,
        VM_ANSWER_NEW_RECORD = 79,
        VM_DELETE_NEW_RECORD = 78,
        VM_PLAY_NEXT_NEW_RECORD = 77,
        VM_PLAY_NEW_RECORD = 76,
        VM_BOX_AUTHORIZE_ENTRY = 75,
        VM_BOX_ENTRY = 74,
        RESERVE_USER = 73,
        GET_SWITCH_ROUTER = 72,
        SET_SWITCH_ROUTER = 71,
        EMERGENCY_ALARM_CANCEL = 70,
        EMERGENCY_ALARM = 69,
        CLIR_DISABLE = 68,
        CLIR_ENABLE = 67,
        CF_ROOM = 66,
        CF_ADD_CALL = 65,
        PROGRESS_DELETE = 64,
        PROGRESS_PLAY = 63,
        PROGRESS_RECORD = 62,
        PLAY_TONE = 61,
        SET_PRESENCE = 60,
        SET_DATE = 59,
        SET_TIME = 58,
        DUMMY_09 = 57,
        DUMMY_08 = 56,
        FW_USR_CANCEL_ALL = 55,
        FW_USR_CANCEL_UNCONDITIONAL = 54,
        FW_USR_CANCEL_BUSY = 53,
        FW_USR_CANCEL_NO_ANSWER = 52,
        FW_USR_UNCONDITIONAL = 51,
        FW_USR_BUSY = 50,
        FW_USR_NO_ANSWER = 49,
        DEACTIVATE_PROFILE = 48,
        ACTIVATE_PROFILE = 47,
        CONNECT_TO_CALL = 46,
        BUNDLE_USER_LOGOUT = 45,
        BUNDLE_USER_LOGIN = 44,
        BUNDLE_STATION_LOGOUT = 43,
        BUNDLE_STATION_LOGIN = 42,
        CF_SUBSCRIBER_CALL = 41,
        CF_CREATE_ON_DEMAND = 40,
        VM_GREETING_DELETE = 39,
        VM_GREETING_PLAY = 38,
        VM_GREETING_RECORD = 37,
        VM_FW_NOANSWER_RESET = 36,
        VM_FW_NOANSWER_SET = 35,
        VM_FW_BUSY_RESET = 34,
        VM_FW_BUSY_SET = 33,
        VM_FW_UNCOND_RESET = 32,
        VM_FW_UNCOND_SET = 31,
        VM_FW_ALL_RESET = 30,
        VM_POST = 29,
        CALL_BACK_INTERNAL = 28,
        RING_BACK_NUMBER = 27,
        RING_BACK_STATION = 26,
        DISABLE_USER_RING = 25,
        ENABLE_USER_RING = 24,
        CTI_DTMF = 23,
        CALL_TO_ORDER = 22,
        ALARM_CANCEL = 21,
        PRIVATE_CALL_MY_STATION = 19,
        PRIVATE_CALL = 18,
        USER_CHANGE_PIN = 17,
        STATION_LOGIN_GUEST = 16,
        STATION_LOGOUT = 15,
        STATION_LOGIN = 14,
        PARK_INTERNAL = 13,
        UNPARK = 12,
        ASSUME_MY_GROUP = 10,
        ASSUME_GROUP = 9,
        ASSUME_STATION = 8,
        ASSUME_USER = 7,
        DUMMY_06 = 6,
        DUMMY_05 = 5,
        DUMMY_04 = 4,
        DUMMY_03 = 3,
        DUMMY_02 = 2,
        DUMMY_01 = 1,
        GLOBAL_SETTINGS = 0,
        PARK = 11,
        MAX = 93,
        ALARM = 20,
    }
    
    /// <summary>
    /// DEFAULT is 0, so a field that was never set reads as DEFAULT. DISABLED and ENABLED are 1 and
    /// 2.
    /// </summary>
    public enum SS_E_SERVICE_PERM : int {
        MAX = 3,
        ENABLED = 2,
        DEFAULT = 0,
        DISABLED = 1,
    }
    
    public enum SS_E_UR_STATE : int {
        MAX = 4,
        ACTIVE = 3,
        NONE = 1,
        INIT = 2,
        FIRST = 0,
    }
    
    public enum SS_E_VM_RECORD_QUERY_ACTION : int {
        ALL = 3,
        MAX = 4,
        NEXT = 2,
        PREV = 1,
        ACTUAL = 0,
    }
    
    /// <summary>
    /// All seven bits from 1 to 64 are named, so 127 formats as every name. ENABLE (32) is declared
    /// after HOLE0 instead of in bit order.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SS_E_VM_USER_FLAG : int {
        HOLE6 = 64,
        LICENCE_VALID = 16,
        SEND_MESSAGE_ANYWAY = 8,
        GREETING_SET = 4,
        HOLE1 = 2,
        HOLE0 = 1,
        ENABLE = 32,
    }
    
    /// <summary>
    /// IN_* states take 3 to 6, OUT_* states 7 to 14 and MSG_* states 15 and 16, each a contiguous
    /// run, so a group test needs only a range such as 7 to 14. WAIT_RESP 17 and CLEARING 18
    /// follow, then MAX 19.
    /// </summary>
    public enum SS_E_VPS_STATE : int {
        OUT_ALERTING = 12,
        OUT_INIT = 9,
        OUT_WAIT_CR = 8,
        CLEARING = 18,
        OUT_PROCEEDING = 11,
        CREATED = 1,
        MAX = 19,
        WAIT_RESP = 17,
        IN_CONNECTING = 5,
        IN_ALERTING = 4,
        NULL = 0,
        MSG_ACTIVE = 16,
        MSG_WAIT_RESOURCES = 15,
        OUT_ACTIVE = 14,
        OUT_ACTIVE_WAIT_INFO = 13,
        OUT_ROUTING = 10,
        OUT_WAIT_START = 7,
        IN_ACTIVE = 6,
        IN_WAIT_RESOURCES = 3,
        FREED = 2,
    }
    
    public enum SURF_E_APR_ATTACH_POINT : int {
        AFTER_ENCODER = 1,
        BEFORE_DECODER = 0,
        MAX = 2,
    }
    
    public enum SURF_E_APR_PLAY_EVENT : int {
        STOP = 6,
        RESUME = 4,
        PLAY_STREAM = 2,
        PLAY_PROMPT = 1,
        MAX = 7,
        SEEK = 5,
        PAUSE = 3,
        NONE = 0,
    }
    
    public enum SURF_E_APR_RECORD_EVENT : int {
        STOP = 3,
        PROMPT = 1,
        MAX = 4,
        STREAM = 2,
        NONE = 0,
    }
    
    /// <summary>
    /// PLAY_PAUSED (1) and PLAYING (2) are separate bits, so the type can hold both at once (3),
    /// alone or with RECORDING 4 or TRANSCODING 8.
    /// </summary>
    [System.FlagsAttribute()]
    public enum SURF_E_APR_STATE : int {
        TRANSCODING = 8,
        RECORDING = 4,
        PLAY_PAUSED = 1,
        PLAYING = 2,
    }
    
    public enum SURF_E_APR_TRANSCODE_EVENT : int {
        STOP = 2,
        TRANSCODE = 1,
        MAX = 3,
        NONE = 0,
    }
    
    public enum SURF_E_APR_TYPE : int {
        STREAMING = 2,
        TRANSCODE = 1,
        PLAY_RECORD = 0,
        MAX = 3,
    }
    
    /// <summary>
    /// Values are not unique here: READY and EMPTY are both 32768, so formatting that value yields
    /// a single name, and the two cannot be told apart after a cast. IN_RESET 65535 has all low 16
    /// bits set, including 32768 and LAST 8192. MAX 8193 is LAST plus 1, not one past the highest
    /// member.
    /// </summary>
    public enum SURF_E_BD_STATUS : int {
        LAST = 8192,
        READY = 32768,
        EMPTY = 32768,
        IN_RESET = 65535,
        MAX = 8193,
    }
    
    /// <summary>
    /// Each value is the block length in 5 ms steps minus one: SIZE_20MS is 3, and (3 + 1) × 5 =
    /// 20.
    /// </summary>
    public enum SURF_E_BLOCK_SIZE : int {
        SIZE_30MS = 5,
        SIZE_25MS = 4,
        SIZE_20MS = 3,
        SIZE_15MS = 2,
        SIZE_10MS = 1,
        SIZE_5MS = 0,
        MAX = 6,
    }
    
    /// <summary>
    /// NONE is 2 rather than 0, so default(SURF_E_CALL_TYPE) is ORIGIN.
    /// </summary>
    public enum SURF_E_CALL_TYPE : int {
        ANSWER = 1,
        ORIGIN = 0,
        MAX = 3,
        NONE = 2,
    }

    /// <summary>
    /// ALAW is 1 and ULAW is 2 here, the reverse of SURF_E_ENCODING_TYPE, so an int cast between
    /// the two types swaps the encodings.
    /// </summary>
    public enum SURF_E_CHANNEL_ENCODING : int {
        ULAW = 2,
        ALAW = 1,
        MAX = 3,
        NONE = 0,
    }
    
    /// <summary>
    /// IDLE 0, INIT 1, PROCESS 2 and END 3 come first. MODEM_* states take 4 to 7 and ISDN_* states
    /// 8 and 9.
    /// </summary>
    public enum SURF_E_CHANNEL_STATE : int {
        ISDN_IN_DATA = 9,
        ISDN_ENTER_DATA = 8,
        MODEM_MOH = 7,
        MODEM_IN_DATA = 6,
        MODEM_TRAINING = 5,
        MODEM_CALL_PROGRESS = 4,
        PROCESS = 2,
        MAX = 10,
        END = 3,
        IDLE = 0,
        INIT = 1,
    }
    
    /// <summary>
    /// Every value from 0 to 18 has a member (MOBILE is 15, declared late), and MAX 19 is the
    /// count.
    /// </summary>
    public enum SURF_E_CHANNEL_TYPE : int {
        H223 = 18,
        VIDEO_MIXER = 17,
        GSM0345 = 16,
        OPEN_4 = 14,
        OPEN_3 = 13,
        OPEN_2 = 12,
        OPEN_1 = 11,
        OPEN_0 = 10,
        VIDEO = 9,
        IAF = 8,
        CONFERENCE = 7,
        T32_FAX = 6,
        CPS = 5,
        VOICE = 4,
        FAX = 3,
        ISDN = 2,
        MODEM = 1,
        MAX = 19,
        MOBILE = 15,
        IDLE = 0,
    }
    
    /// <summary>
    /// Values are sparse (0, 1, 79, 80, 128), so MAX 129 is one past the highest, not a count. A
    /// value such as 2 is not a member.
    /// </summary>
    public enum SURF_E_CID_ABSENCE_REASON : int {
        PROPRIETARY = 128,
        PRIVATE = 80,
        OUT_OF_AREA = 79,
        AVAILABLE = 1,
        NO_DATA = 0,
        MAX = 129,
    }
    
    /// <summary>
    /// No member is 0, so default(SURF_E_CID_MESSAGE_FORMAT) is not a defined member and formats as
    /// "0".
    /// </summary>
    public enum SURF_E_CID_MESSAGE_FORMAT : int {
        MDMF = 128,
        SDMF = 4,
        MAX = 129,
    }
    
    /// <summary>
    /// NONE is 0, and each *_ONH member is followed by its *_OFFH partner at the next number.
    /// </summary>
    public enum SURF_E_CID_MESSAGE_PROFILE : int {
        BELLCORE_OFFH = 4,
        BELLCORE_ONH = 3,
        ETSI_OFFH = 2,
        ETSI_ONH = 1,
        MAX = 5,
        NONE = 0,
    }
    
    /// <summary>
    /// NONE 0 and PENDING 1 start the list. The codes then sit in bands: 2 to 10, the EP_ names at
    /// 50 to 52, the DSP_ names at 100 to 110, and the rest at 150 to 155. MAX 156 is one past the
    /// highest, not a count.
    /// </summary>
    public enum SURF_E_CMD_ERROR : int {
        NOT_REGISTERED = 155,
        ACTIVATION_CODE_ERROR = 154,
        SERVICE_ALREADY_ACTIVATED = 153,
        ACTIVATION_TYPE_MISMATCH = 152,
        SYSTEM_ALREADY_INITIALIZED = 151,
        SYSTEM_NOT_INITIALIZED = 150,
        DSP_UNKNOWN_VERSION = 110,
        TEST_MEMORY_FAILURE = 109,
        EP_API_IMAGE_INVALID = 108,
        DSP_DOWNLOAD_IMAGE_INVALID = 107,
        DSP_TIMEOUT = 106,
        DSP_NOT_CONNECTED = 105,
        DSP_IN_PRIMING_STAGE = 104,
        DSP_COULD_NOT_WRITE_TO_DSP_MEMORY = 103,
        DSP_WATCHDOG_FAILURE = 102,
        DSP_NOT_RUNNING = 101,
        DSP_ALREADY_ACQUIRED = 100,
        EP_NOT_RESPONDING = 52,
        EP_INDEX_OUT_OF_RANGE = 51,
        EP_ALREADY_ACQUIRED = 50,
        INVALID_HANDLE = 10,
        INVALID_CB = 9,
        CB_ALREADY_USED = 8,
        UNSUPPORTED_COMMAND = 7,
        ALLOCATION_FAILURE = 6,
        CONTROL_LENGTH_MISMATCH = 5,
        INSUFFICIENT_BUFFER = 4,
        CANCELED = 3,
        HARDWARE_FAILURE = 2,
        PENDING = 1,
        MAX = 156,
        NONE = 0,
    }
    
    /// <summary>
    /// Each member is one bit, but without FlagsAttribute a combination such as IS_WRITE |
    /// IS_PERMANENT (3) formats as "3". MAX 1025 equals APPLICATION_ID | IS_WRITE, so a value with
    /// exactly those bits formats as "MAX". INTERNAL_LOOP is bit 31, the int sign bit, so any value
    /// carrying it is negative.
    /// </summary>
    public enum SURF_E_CMD_FLAG : int {
        APPLICATION_ID = 1024,
        INTERNAL_ALIAS_COMMAND = 2097152,
        INTERNAL_DONT_CHECK_LENGTH = 1048576,
        INTERNAL_NA_FLAG = 268435456,
        INTERNAL_KEEP_TIME_FLAG = 536870912,
        INTERNAL_MEMORY_BY_BLOCKS_FLAG = 1073741824,
        INTERNAL_LOOP = -2147483648,
        GET_DEFAULTS = 131072,
        IS_SYNCHRONOUS = 65536,
        IS_REQUEST = 33554432,
        NEED_REPLY = 16777216,
        FLAG_APPLY = 512,
        FLAG_CANCEL = 256,
        IS_DSP_COMMAND = 16,
        IS_SYSTEM_COMMAND = 8,
        READ_IMMEDIATE = 4,
        IS_PERMANENT = 2,
        IS_WRITE = 1,
        MAX = 1025,
    }
    
    /// <summary>
    /// IDs are sparse and grouped, so MAX 2004 (one past DISCONNECT) is not a count, and most
    /// values below it are not members.
    /// </summary>
    public enum SURF_E_CMD_ID : int {
        GET_PERFORMANCE = 1013,
        SET_MONITOR_TIMEOUTS = 1000,
        FAX_MONITOR = 118,
        VOICE_CID_STATUS = 132,
        VOICE_RCVD_RTCP_STATUS = 131,
        VOICE_APR_STATUS = 130,
        VOICE_TONE_GEN_STATUS = 117,
        VOICE_TONE_DET_STATUS = 116,
        VOICE_RTP_STATUS = 115,
        VOICE_JB_STATUS = 114,
        VOICE_VAD_STATUS = 113,
        VOICE_CONFIG_STATUS = 112,
        VOICE_EC_STATUS = 111,
        VOICE_DECODER_STATUS = 110,
        VOICE_MOIP_STATUS = 109,
        VOICE_RTCP_STAT = 108,
        CHANNEL_MONITOR = 100,
        FAX_CONTROL = 25,
        VOICE_CONTROL = 12,
        CHANNEL_CONTROL = 0,
        MAX = 2004,
        DISCONNECT = 2003,
        CONNECT = 2002,
    }
    
    public enum SURF_E_DATA_DELAY : int {
        DELAY_3 = 3,
        DELAY_2 = 2,
        DELAY_1 = 1,
        DELAY_0 = 0,
        MAX = 4,
    }
    
    /// <summary>
    /// HAS_ADDITIONAL_INFO is the sign bit, and MAX (-2147483647) equals HAS_ADDITIONAL_INFO |
    /// IS_DSP_RUNNING. With no FlagsAttribute, a value with exactly those two bits formats as
    /// "MAX", and other combinations format as numbers.
    /// </summary>
    public enum SURF_E_DSP_INFO_FLAG : int {
        HAS_ADDITIONAL_INFO = -2147483648,
        SPRT_ENABLED = 134217728,
        EC_ENABLED = 67108864,
        IS_VALID = 2,
        IS_DSP_RUNNING = 1,
        MAX = -2147483647,
    }
    
    /// <summary>
    /// ERROR is 1, below INIT 2, SYNC 3 and READY 4, so ordering by value does not put it last.
    /// </summary>
    public enum SURF_E_DSP_STATE : int {
        READY = 4,
        BOOT = 0,
        MAX = 5,
        ERROR = 1,
        SYNC = 3,
        INIT = 2,
    }
    
    public enum SURF_E_DT_DETECTION : int {
        MFC_BACK = 4,
        MFC_FWD = 3,
        MF = 2,
        MAX = 5,
        DTMF = 1,
        NONE = 0,
    }
    
    public enum SURF_E_EC_DELAY_RANGE : int {
        RANGE_64 = 1,
        RANGE_32 = 0,
        MAX = 2,
    }
    
    /// <summary>
    /// Values do not follow the millisecond suffix: the 32, 64 and 128 ms members take 1 to 3, and
    /// the 8 and 16 ms members take 4 and 5. For example, G168_8MS (4) is above G168_128MS (3).
    /// </summary>
    public enum SURF_E_EC_TYPE : int {
        G168_16MS = 5,
        G168_8MS = 4,
        G168_128MS = 3,
        G168_64MS = 2,
        G168_32MS = 1,
        RESERVED = 0,
        MAX = 6,
    }
    
    public enum SURF_E_EMAC_MODE : int {
        FORCE_FD100 = 4,
        FORCE_HD100 = 3,
        FORCE_FD10 = 2,
        FORCE_HD10 = 1,
        AUTONEG = 0,
        MAX = 6,
        LOOPBACK = 5,
    }
    
    /// <summary>
    /// ULAW is 1 and ALAW is 2, the opposite of SURF_E_CHANNEL_ENCODING.
    /// </summary>
    public enum SURF_E_ENCODING_TYPE : int {
        ALAW = 2,
        ULAW = 1,
        MAX = 3,
        NONE = 0,
    }
    
    public enum SURF_E_EVENT_TYPE : int {
        PREDEFINED = 1,
        USER_DEFINED = 0,
        MAX = 2,
    }
    
    public enum SURF_E_EVG_DIRECTION : int {
        IP_IN_BAND = 2,
        MAX = 3,
        IP = 1,
        TDM = 0,
    }
    
    public enum SURF_E_EVG_OFF_TYPE : int {
        SILENCE = 0,
        MAX = 2,
        TRANSPARENT = 1,
    }
    
    public enum SURF_E_EVG_PATTERN_TYPE : int {
        AM = 1,
        CADENCE = 0,
        MAX = 2,
    }
    
    /// <summary>
    /// Each *_TX member is odd and its *_RX partner is the next number, from V17_TX 1 and V17_RX 2
    /// up to V29_RX 8. NO is 0.
    /// </summary>
    public enum SURF_E_FAX_PROTOCOL : int {
        NO = 0,
        V29_RX = 8,
        V29_TX = 7,
        V27TER_RX = 6,
        V27TER_TX = 5,
        V21_RX = 4,
        V21_TX = 3,
        V17_RX = 2,
        V17_TX = 1,
        MAX = 9,
    }
    
    public enum SURF_E_FAX_RATE : int {
        V21HI = 12,
        V2724 = 11,
        V2748 = 10,
        V2972 = 9,
        V2996 = 8,
        V1772L = 7,
        V1772S = 6,
        V1796L = 5,
        V1796S = 4,
        V1712L = 3,
        V1712S = 2,
        V17144L = 1,
        V17144S = 0,
        MAX = 13,
    }
    
    /// <summary>
    /// IDLE 0 and START 1 come first. Then V21RX 2 to 5, V21TX 6 to 9, IMGRX 10 to 14 and IMGTX 15
    /// to 19 each form a contiguous run, with each receive group before its transmit group.
    /// </summary>
    public enum SURF_E_FAX_STATE : int {
        START = 1,
        IMGTX_END = 19,
        IMGTX_DATA = 18,
        IMGTX_TCF = 17,
        IMGTX_TRN = 16,
        IMGTX_START = 15,
        IMGRX_END = 14,
        IMGRX_DATA = 13,
        IMGRX_TCF = 12,
        IMGRX_TRN = 11,
        IMGRX_START = 10,
        V21TX_END = 9,
        V21TX_T30 = 8,
        V21TX_PREAMBLE = 7,
        V21TX_START = 6,
        V21RX_END = 5,
        V21RX_T30 = 4,
        V21RX_PREAMBLE = 3,
        V21RX_START = 2,
        MAX = 20,
        IDLE = 0,
    }
    
    public enum SURF_E_FIELD_CONTROL : int {
        USE_RAND = 2,
        USE_VALUE = 1,
        DONT_CHANGE = 0,
        MAX = 3,
    }
    
    public enum SURF_E_JB_ADAPTATION : int {
        ENABLE_NMN = 3,
        ENABLE_SHORT = 2,
        ENABLE_ALL = 1,
        MAX = 4,
        DISABLE = 0,
    }
    
    /// <summary>
    /// Each DELAY_n member has value n / 10: DELAY_70 is 7 and DELAY_180 is 18.
    /// </summary>
    public enum SURF_E_JB_AVG_DELAY : int {
        DELAY_180 = 18,
        DELAY_170 = 17,
        DELAY_160 = 16,
        DELAY_150 = 15,
        DELAY_140 = 14,
        DELAY_130 = 13,
        DELAY_120 = 12,
        DELAY_110 = 11,
        DELAY_100 = 10,
        DELAY_90 = 9,
        DELAY_80 = 8,
        DELAY_70 = 7,
        DELAY_60 = 6,
        DELAY_50 = 5,
        DELAY_40 = 4,
        DELAY_30 = 3,
        DELAY_20 = 2,
        DELAY_10 = 1,
        DELAY_0 = 0,
        MAX = 19,
    }
    
    /// <summary>
    /// READ_RESET (2) is not the bitwise OR of READ and RESET, since 1 | 3 = 3, which is RESET.
    /// </summary>
    public enum SURF_E_JB_STATISTICS : int {
        READ_RESET = 2,
        DO_NOTHING = 0,
        MAX = 4,
        READ = 1,
        RESET = 3,
    }
    
    public enum SURF_E_PARSER_ERROR : int {
        INVALID_COMMAND = 7,
        INVALID_COMMAND_HEADER = 6,
        BAD_UDP_HEADER_LENGTH = 5,
        INVALID_DEST_PORT = 4,
        INVALID_SRC_PORT = 3,
        BAD_IP_HEADER_LENGTH = 2,
        BAD_PACKET_LENGTH = 1,
        INVALID_PACKET_HEADER = 0,
        MAX = 8,
    }
    
    public enum SURF_E_RELIABLE_STATE : int {
        STOPPED = 0,
        SENDING = 2,
        MAX = 3,
        IDLE = 1,
    }
    
    /// <summary>
    /// SEND_TO_BOTH_PERIOD (3) equals SEND_TO_HOST_PERIOD | SEND_TO_NET_PERIOD (1 | 2), although
    /// the enum is not marked as flags.
    /// </summary>
    public enum SURF_E_RTPC_HANDLING : int {
        SEND_TO_BOTH_PERIOD = 3,
        SEND_TO_NET_PERIOD = 2,
        SEND_TO_HOST_PERIOD = 1,
        DONT_SEND = 0,
        MAX = 4,
    }

    /// <summary>
    /// Bit 0 marks AUTO and bit 1 marks RESET: MANUAL_STATISTICS_RESET is 2 and
    /// AUTO_STATISTICS_RESET is 2 | 1 = 3.
    /// </summary>
    public enum SURF_E_RTP_COLLISION : int {
        AUTO_STATISTICS_RESET = 3,
        MANUAL_STATISTICS_RESET = 2,
        AUTO_STATISTICS_NOT_RESET = 1,
        MANUAL_STATISTICS_NOT_RESET = 0,
        MAX = 4,
    }
    
    /// <summary>
    /// By value the order is FREE 0, ALLOC_CHANNEL 1, FREE_CHANNEL 2, DISCONNECTED 3, CONNECTING 4,
    /// CONNECTED 5, the two RECONNECTING states, DISCONNECTING 8 and CLOSING 9. This is not the
    /// declaration order.
    /// </summary>
    public enum SURF_E_SESSION_RTP_STATE : int {
        CLOSING = 9,
        DISCONNECTING = 8,
        RECONNECTING2 = 7,
        RECONNECTING1 = 6,
        FREE_CHANNEL = 2,
        ALLOC_CHANNEL = 1,
        FREE = 0,
        MAX = 10,
        CONNECTING = 4,
        DISCONNECTED = 3,
        CONNECTED = 5,
    }
    
    public enum SURF_E_SSE_STATE : int {
        MODEM_ORG = 4,
        MODEM_ANS = 3,
        VBD = 2,
        AUDIO = 1,
        MAX = 5,
        IDLE = 0,
    }
    
    /// <summary>
    /// IDLE is 0, and phases A to E take 1 to 5 in letter order.
    /// </summary>
    public enum SURF_E_T30_PHASE : int {
        E = 5,
        D = 4,
        C = 3,
        B = 2,
        A = 1,
        MAX = 6,
        IDLE = 0,
    }
    
    /// <summary>
    /// NO is 0, so a zero-initialised value means NO. SECONDARY_IFP is 1 and FEC_INFO is 2.
    /// </summary>
    public enum SURF_E_T38_ERR_RECOVERY : int {
        NO = 0,
        FEC_INFO = 2,
        SECONDARY_IFP = 1,
        MAX = 3,
    }
    
    public enum SURF_E_T38_TCF_METHOD : int {
        TRANSFER = 1,
        LOCAL_GENERATION = 0,
        MAX = 2,
    }
}
