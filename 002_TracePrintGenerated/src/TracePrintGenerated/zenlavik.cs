/*
 * Declares the numeric codes this namespace uses: plain enums for states, results, causes and
 * kinds, and [Flags] enums whose members are single bits. Nothing here holds state or runs code;
 * only the member values matter. Every non-flag enum has a MAX member one above its highest other
 * value, and the values below MAX run from 0 with no holes. A few enums add a DEFAULT or NONE of
 * -1 outside that run. Many members are declared out of numeric order, so a member's value comes
 * from its initializer or from the member just above it, not from its position in the list.
 */
namespace TracePrintGenerated
{
    using System;

    /// <summary>
    /// The values are explicit and declared in reverse order: CTRL_MSG 0, DATA_MSG 1, MAX 2.
    /// </summary>
    public enum ZENLAVIK_E_TRACE_OBJECT
    {
        MAX = 2,
        DATA_MSG = 1,
        CTRL_MSG = 0,
    }

    public enum ZENLAVIK_E_TYPE
    {
        /// <summary>
        /// BIO is listed first but still takes 37 between MFT 36 and TONE_GEN 38; the explicit
        /// values cover 0 to 53 with no gaps, so MAX 54 is the count of kinds.
        /// </summary>
        BIO     = 37,
        MAX     = 54,
        NN_MSGB_PIPE = 53,
        NN_MSGB = 52,
        NN_PACKETER_UNSYNC = 51,
        NN_PACKETER = 50,
        NN_MLP_MNG = 49,
        TERM    = 48,
        STDIO   = 47,
        PIPE    = 46,
        UART    = 45,
        TAPI_MODEM = 44,
        PBX_PROGRESS_PLAYER = 43,
        PBX_CHANNEL = 42,
        PBX_RECORDER = 41,
        PBX_PLAYER = 40,
        FREQ_ANAL = 39,
        TONE_GEN = 38,
        MFT     = 36,
        FSK     = 35,
        DTMF    = 34,
        DCHAN   = 33,
        HDLC    = 32,
        TDM     = 31,
        MEDIA_SOURCE  = 30,
        MEDIA   = 29,
        FLOW_LIMITER = 28,
        SND_MEAS   = 27,
        SND_GEN    = 26,
        SND_XMITER     = 25,
        SND_RESAMPLER = 24,
        SND_MIXER     = 23,
        SND_BUFFER_LOCAL = 22,
        SND_BUFFER_REMOTE = 21,
        SND_FILE = 20,
        SND_PLAY = 19,
        SND_CAPTURE = 18,
        TEST2   = 17,
        TEST1   = 16,
        MP2_DECODER = 15,
        MP2_ENCODER = 14,
        MP3_DECODER = 13,
        MP3_ENCODER = 12,
        G711_ALAW = 11,
        G711_ULAW = 10,
        RTP = 9,
        X75_MLP = 8,
        X75_SLP = 7,
        UDP  = 6,
        TCP  = 5,
        IP   = 4,
        ETH  = 3,
        FW   = 2,
        FILE = 1,
        STORAGE = 0,
    }

    public enum ZENLAVIK_E_UART_FLOW_CONTROL
    {
        /// <summary>
        /// Members after NO take no initializer and count up from it: XON_XOFF 1, RTS_CTS 2,
        /// RTS_DURING_SENDING 3, MAX 4.
        /// </summary>
        NO  = 0,
        XON_XOFF,
        RTS_CTS,
        RTS_DURING_SENDING,
        MAX,
    }

    public enum ZENLAVIK_E_UART_PARITY
    {
        NO  = 0,
        EVEN,
        ODD,
        FORCE,
        MAX,
    }

    public enum ZENLAVIK_E_UART_STOP_BIT
    {
        ONE  = 0,
        /// <summary>
        /// ONE is 0, ONE5 is 1 and TWO is 2, so MAX 3 counts the three settings.
        /// </summary>
        ONE5,
        TWO,
        MAX,
    }

    public enum ZENLAVIK_E_USR_CTRL_TRANS_STATE
    {
        STOP = 0,
        RELAX = 2,
        REALLOC_REQ = 3,
        STOP_REQ = 4,
        RESTART_REQ = 5,
        START_REQ = 6,
        START_AWAIT = 7,
        RUN = 8,
        /// <summary>
        /// DESTROY is declared near the end but fills value 1 between STOP 0 and RELAX 2, keeping 0
        /// to 8 unbroken below MAX 9.
        /// </summary>
        DESTROY = 1,
        MAX = 9,
    }

    public enum ZENLAVIK_E_USR_CTRL_TRANS_SW_CHANNEL_STATE
    {
        DISCONNECT,
		IN_CONNECT,
		CONNECT,
		IN_DISCONNECT,
		/// <summary>
		/// The explicit 4 equals the value PENDING_CONNECT would get implicitly after IN_DISCONNECT
		/// 3, so MAX is 5 either way.
		/// </summary>
		PENDING_CONNECT = 4,
		MAX,
    }

    public enum ZENLAVIK_E_WIN32TAPI_RESOURCE_STATE
    {
        NO_CALL = 0,
        WAIT_H_CALL = 1,
		/// <summary>
		/// Numeric order differs from source order: NO_CALL 0, WAIT_H_CALL 1, CONNECTING 2, ACTIVE
		/// 3, ERROR 4, DROPPED 5, DROP_WAIT_H_CALL 6.
		/// </summary>
		DROPPED = 5,
		ACTIVE = 3,
		ERROR = 4,
        CONNECTING = 2,
		DROP_WAIT_H_CALL = 6,
		MAX = 7,
    }

    public enum ZENLAVIK_LIN_E_SOCK_PVD_TRANS_EVENTS
    {
        SOCKET,
        RX_READY,
        TX_DATA,
        STOP,
        MAX,
    }

    [Flags]
    public enum ZENLAVIK_LIN_E_SOCK_PVD_TRANS_FLAGS
    {
        /// <summary>
        /// Each member sets a different bit from 0 to 7, though not in source order, so members
        /// combine with | without overlap; SERVER | DGRAM is 16 + 64 = 80.
        /// </summary>
        ENABLED      = (1 << 0),
        CONNECT      = (1 << 1),
        CONNECTED    = (1 << 2),
        DGRAM        = (1 << 6),
        IP_TOS       = (1 << 7),
        SERVER       = (1 << 4),
        AUTO_ACTIVATE= (1 << 3),
        CHILD        = (1 << 5),
    }

    public enum ZENLAVIK_S_TERM_CTRL
    {
        ENTER = 0,
        ESCAPE,
        UP,
        DOWN,
        /// <summary>
        /// An implicit member is one more than the member just above it in the source, not the
        /// largest value so far: HOME 6 gives END 7, then LEFT 4 gives RIGHT 5.
        /// </summary>
        HOME = 6,
        END,
        LEFT = 4,
        RIGHT,
        PAGE_UP = 8,
        PAGE_DOWN,
        TAB,
        BACK_SPACE,
        /// <summary>
        /// DELETE 13 is listed before INSERT 12; F1 is set to 14 so F2 to F12 run 15 to 25.
        /// </summary>
        DELETE = 13,
        INSERT = 12,
        F1 = 14,
        F2,
        F3,
        F4,
        F5,
        F6,
        F7,
        F8,
        F9,
        F10,
        F11,
        F12,
        /// <summary>
        /// PRINT 27 and RESET 26 are swapped in the source; TERMINAL_TYPE_REQUEST is pinned to 28,
        /// so UNAUTHORIZED to AUTHORIZED are 29 to 33 and MAX is 34.
        /// </summary>
        PRINT = 27,
        RESET = 26,
        TERMINAL_TYPE_REQUEST = 28,
        UNAUTHORIZED,
        DISCONNECTED,
        /// <summary>
        /// CON_E_TRANS_STATE reuses these names with other numbers, CONNECTED being 31 here and 1
        /// there, so a numeric cast between the two enums does not keep the name.
        /// </summary>
        CONNECTED,
        IDENTIFIED,
        AUTHORIZED,
        MAX
    }

    [Flags]
    public enum ZENLAVIK_WIN_B_IO_FLAG
    {
        /// <summary>
        /// The only member is bit 0, so a value of this type is either 0 or 1.
        /// </summary>
        SEEKABLE  = (1 << 0),
    }

    /// <summary>
    /// MP3 FRAME HEADER FLAGS.
    /// </summary>
    [Flags]
    public enum CODEC_B_MP3_FRAME_HEADER_FLAG
    {
        /// <summary>
        /// Five separate bits 0x01 to 0x10; a header with all five set has the value 0x1F, 31.
        /// </summary>
        PROTECTION =(1 << 0),
        PADDING = (1 << 1),
        PRIVATE = (1 << 2),
        COPYRIGHT = (1 << 3),
        ORIGINAL = (1 << 4),
    }

    public enum COFF_ZENLAVIK_E_STATE
    {
        /// <summary>
        /// Numbered in source order from IDLE 0 to SECTION_DATA 6, so MAX is 7.
        /// </summary>
        IDLE = 0,
        HEADER,
        OPTIONAL_HEADER,
        STRING_TABLE_SIZE,
        STRING_TABLE,
        SECTION_HEADER,
        SECTION_DATA,
        MAX
    }

    public enum COLL_E_INTERFACE
    {
        /// <summary>
        /// SNMP 0 to PBX_SIP_PROV 11 in source order, MAX 12.
        /// </summary>
        SNMP = 0,
        CTI,
        NM,
        PBX,
        PBX_SS,
        PBX_CP,
        PBX_CC,
        PBX_MS,
        PBX_LANG,
        PBX_LDAP,
        PBX_ONVIF,
        PBX_SIP_PROV,
        MAX
    }

    [Flags]
    public enum COLL_E_NM_NOTIFICATION_FLAGS
    {
        /// <summary>
        /// SPARE is the only defined bit.
        /// </summary>
        SPARE     = (1 << 0),
    }

    public enum COLL_E_NM_NOTIFICATION_MODE
    {
        /// <summary>
        /// SIGNALED_ANY is 0, so a zero-filled field of this type reads as SIGNALED_ANY.
        /// </summary>
        SIGNALED_ANY = 0,
        SIGNALED_AT_LEAST_ONE,
        SIGNALED_ALL,
        MAX
    }

    public enum COLL_E_NM_NOTIFICATION_RELAY_ACTION
    {
        /// <summary>
        /// NONE is 0 and the four actions are 1 to 4, MAX 5.
        /// </summary>
        NONE = 0,
        ON,
        OFF,
        POSITIVE_PULSE,
        NEGATIVE_PULSE,
        MAX,
    }

    [Flags]
    public enum COLL_E_NM_NOTIFY_SETUP_FLAGS
    {
        ASSERT_STATE     = (1 << 0),
    }

    public enum COLL_E_NM_NOTIFY_TRACE_EVENT
    {
        CHANGED = 0,
        SIGNALED,
        ACTIVE,
        INACTIVE,
        MAX
    }

    public enum COLL_E_NM_NS_NOTIFICATION
    {
        /// <summary>
        /// Numbered in source order: NONE 0, AOC_PORT_NO_CREDIT 5, PS_PORT_CHANNEL_BUSY 13,
        /// FS_PHY_STORAGE_ERROR 17, MAX 18.
        /// </summary>
        NONE = 0,
        APP_RESTART,
        PS_PORT_READY,
        PS_PORT_ERROR,
        FS_LOG_STORAGE_FULL,
        AOC_PORT_NO_CREDIT,
        AOC_STATION_NO_CREDIT,
        AOC_USER_NO_CREDIT,
        AOC_SIM_NO_CREDIT,
        AOC_PORT_NO_SMS_CREDIT,
        AOC_STATION_NO_SMS_CREDIT,
        AOC_USER_NO_SMS_CREDIT,
        AOC_SIM_NO_SMS_CREDIT,
        PS_PORT_CHANNEL_BUSY,
        SS_SCTRL_STATE_ERROR,
        SS_SCTRL_STATE_OK,
        PBX_KEEPALIVE,
        FS_PHY_STORAGE_ERROR,
        MAX
    }

    public enum COLL_E_NM_NS_NOTIFICATION_KEY_TYPE
    {
        UNKNOWN = 0,
        /// <summary>
        /// LOG_STORAGE 2 is listed before PORT_ADDR 1; STATION is pinned to 3, so USER 4, SIM 5,
        /// SCTRLOBJ 6, PHY_STORAGE 7 and MAX 8 follow from it.
        /// </summary>
        LOG_STORAGE = 2,
        PORT_ADDR = 1,
        STATION = 3,
        USER,
        SIM,
        SCTRLOBJ,
        PHY_STORAGE,
        MAX
    }

    public enum COLL_E_STATE
    {
        INIT = 0,
        DB_LOAD,
        ITF_INIT,
        READY,
        EXIT,
        MAX
    }

    public enum COLL_PBX_E_RESULT
    {
        OK = 0,
        INVALID_CALL_ID,
        WRONG_PARAMETERS,
        INVALID_OBJECT,
        REJECTED,
        INVALID_STATE,
        /// <summary>
        /// USER_CANCEL 7 and INVALID_USER 8 come before PROCEEDING 6 in the source; together they
        /// fill 0 to 8 below MAX 9. CTI_E_RESULT uses the same numbers 0 to 8, with
        /// MANDATORY_IE_MISSING in place of WRONG_PARAMETERS at 2.
        /// </summary>
        USER_CANCEL = 7,
        INVALID_USER = 8,
        PROCEEDING = 6,
        MAX = 9
    }

    public enum CONERM_E_BOUND_STATE
    {
        IDLE = 0,
        SERVER_READY,
        CLIENT_LOGIN,
        CLIENT_CONNECTED,
        MAX
    }

    [Flags]
    public enum CONERM_E_FLAGS
    {
        /// <summary>
        /// CHECK_IP is the only defined bit.
        /// </summary>
        CHECK_IP     = (1 << 0),
    }

    public enum CONERM_E_TYPE
    {
        ROUTING = 0,
        NAMES,
        MAX
    }

    public enum CON_E_HOFMAN_MODE
    {
        ALL = 0,
        EXCEPT_IP,
        EXCEPT_DB,
        MAX
    }

    public enum CON_E_IO_TYPE
    {
        UART = 0,
        TCP,
        MAX
    }

    public enum CON_E_SYS_SERVICE
    {
        HTTP = 0,
        TELNET,
        SSH,
        MAX
    }

    public enum CON_E_TRANS_STATE
    {
        /// <summary>
        /// Same names as the tail of ZENLAVIK_S_TERM_CTRL but numbered from 0, so DISCONNECTED is 0
        /// here and 30 there.
        /// </summary>
        DISCONNECTED = 0,
        CONNECTED,
        IDENTIFIED,
        AUTHORIZED,
        MAX
    }

    public enum CORNET_E_PORT_STATE
    {
        NULL = 0,
        DEACTIVE,
        ACTIVE,
        MAX
    }

    public enum CORTEX_E_M4_EXCEPTION
    {
        /// <summary>
        /// Numbered in source order from UNHANDLED 0 to VECTTBL 18, MAX 19.
        /// </summary>
        UNHANDLED = 0,
        DIVBYZERO,
        UNALIGNED,
        NOCP,
        INVPC,
        INVSTATE,
        UNDEFINSTR,
        LSPERR,
        STKERR,
        UNSTKERR,
        IMPRECISERR,
        PRECISERR,
        IBUSERR,
        MLSPERR,
        MSTKERR,
        MUNSTKERR,
        DACCVIOL,
        IACCVIOL,
        VECTTBL,
        MAX
    }

    [Flags]
    public enum CPT_E_CAUSE_MAP_FLAGS
    {
        /// <summary>
        /// Six separate bits 0x01 to 0x20; all six together are 0x3F, 63.
        /// </summary>
        MASK_STACK = (1 << 0),
        Q850_VALID = (1 << 1),
        Q850_LOC_TEST = (1 << 2),
        Q850_LOC_SET = (1 << 3),
        GSM_VALID = (1 << 4),
        SIP_VALID = (1 << 5),
    }

    public enum CP_E_ALERT_TYPE
    {
        NORMAL = 0,
        QUEUED,
        NO_PORT_STATION,
        MAX
    }

    public enum CP_E_CALL_LEG_FILTER_METHOD
    {
        NONE = 0,
        ALL,
        ONE_ACTIVE,
        MAX_ALERTING,
        ACTIVE_OPONENT,
        MAX
    }

    public enum CP_E_CALL_LEG_TYPE
    {
        USER = 0,
        STATION,
        CR,
        MAX
    }

    public enum CP_E_CALL_TYPE
    {
        /// <summary>
        /// Numbered in source order from UNKNOWN 0 to VIDEO_TELEPHONY_2 23, MAX 24.
        /// </summary>
        UNKNOWN = 0,
        VOICE,
        INTERCOMM,
        UNRESTRICTED_DIGITAL,
        RESTRICTED_DIGITAL,
        A31KHZ_AUDIO,
        A7KHZ_AUDIO,
        VIDEO,
        PACKET_MODE,
        A56KBIT_RATE_ADAPTION,
        UNRESTRICTED_DIGITAL_WITH_TONE,
        TELEPHONY,
        G3_FAX,
        G4_FAX,
        TELETEX_MIXED_WITH_G4,
        TELETEX_PROC,
        TELETEX_BASIC,
        INTN_VIDEOTEX,
        TELEX,
        X400,
        X200,
        T7KHZ_TELEPHONY,
        VIDEO_TELEPHONY_1,
        VIDEO_TELEPHONY_2,
        MAX
    }

    public enum CP_E_CAUSE
    {
        NONE = 0,
        ANY_OTHER,
        NORMAL_CALL_CLEARING,
        USER_BUSY,
        USER_NOT_RESPONDING,
        CALL_REJECT,
        UNSELECTED_USER_CLEARING,
        DESTINATION_UNKNOWN,
        DESTINATION_INVALID,
        DESTINATION_INCOMPATIBLE,
        DESTINATION_DISABLED,
        DESTINATION_FORWARDED,
        NO_FREE_CIRCUIT_LOCAL,
        NO_FREE_CIRCUIT_REMOTE,
        /// <summary>
        /// INVALID_STATE is pinned to 17 but PROTOCOL_ERROR restarts at 14, so NO_LICENCE is 15 and
        /// NO_DIAL_TONE 16 fill the gap below 17.
        /// </summary>
        INVALID_STATE = 17,
        PROTOCOL_ERROR = 14,
        NO_LICENCE,
        NO_DIAL_TONE,
        /// <summary>
        /// NETWORK_OUT_OF_ORDER is pinned to 18; NO_CREDIT 19 to USER_IN_DND_MODE 21 follow.
        /// </summary>
        NETWORK_OUT_OF_ORDER = 18,
        NO_CREDIT,
        MONITOR_NOT_READY,
        USER_IN_DND_MODE,
        /// <summary>
        /// USER_00 to USER_15 take 22 to 37, so MAX is 38.
        /// </summary>
        USER_00,
        USER_01,
        USER_02,
        USER_03,
        USER_04,
        USER_05,
        USER_06,
        USER_07,
        USER_08,
        USER_09,
        USER_10,
        USER_11,
        USER_12,
        USER_13,
        USER_14,
        USER_15,
        MAX
    }

    public enum CP_E_CAUSE_TYPE
    {
        NONE = 0,
        Q850,
        GSM,
        SIP,
        MAX
    }

    public enum CP_E_CON_STATE
    {
        NULL = 0,
        /// <summary>
        /// Every value up to MAX is explicit and the set covers 0 to 28 without holes, though
        /// ROUTING 7 precedes ROUTING_WAIT_OWN_CHANNEL 6 and RELEASE_REQ 21 precedes DISCONNECT_IND
        /// 19 in the source.
        /// </summary>
        CHECK_IN_CALL = 3,
        WAIT_TRANS_CREATE = 1,
        WAIT_TRANS_CREATE_RELEASED = 2,
        SETUP_ANALYZE = 4,
        OVERLAP_SENDING = 5,
        ROUTING = 7,
        ROUTING_WAIT_OWN_CHANNEL = 6,
        IN_CALL_PROCEEDING_WAIT_OWN_CHANNEL = 8,
        IN_CALL_PROCEEDING = 9,
        IN_CALL_ALERTING = 10,
        IN_CALL_CONNECTING = 11,
        OUT_CALL_WAIT_MESSAGE = 12,
        OUT_CALL_INIT = 13,
        OUT_CALL_BUILDING = 14,
        OUT_CALL_ROUTING = 15,
        OUT_CALL_ALERTING = 16,
        OUT_CALL_CONNECTING = 17,
        ACTIVE = 18,
        RELEASE_REQ = 21,
        DISCONNECT_IND = 19,
        DISCONNECT_REQ = 20,
        WAIT_CFEC_DEST = 22,
        WAIT_FW_DEST = 23,
        WAIT_FW_DEST_CLEARING = 24,
        WAIT_IMPLICIT_CALL_TRANSFER = 25,
        WAIT_DONE = 26,
        CREATED = 27,
        DELETED = 28,
        MAX = 29
    }

    public enum CP_E_CR_ACTION
    {
        ALLOC = 0,
        ATTACH,
        DETACH,
        MAX
    }

    [Flags]
    public enum CP_E_ECT_FLAGS
    {
        /// <summary>
        /// Five separate bits 0x01 to 0x10, freely combinable.
        /// </summary>
        OPONENT = (1 << 0),
        TRANSFER_RETURN = (1 << 1),
        RELEASE = (1 << 2),
        NO_CLEAR = (1 << 3),
        NO_NOTIFY     = (1 << 4),
    }

    public enum CP_E_ERROR
    {
        NO_IE = 0,
        IE_NOCP,
        IE_NOOP,
        INVALID_CR,
        OUT_OF_CR,
        MAX
    }

    [Flags]
    public enum CP_E_FW_TYPES
    {
        /// <summary>
        /// Four separate bits; CFU | CFNA is 3 and all four together are 15.
        /// </summary>
        CFU         = (1 << 0),
        CFNA        = (1 << 1),
        CFEC        = (1 << 2),
        CFW         = (1 << 3),
    }

    public enum CP_E_GENERATE_POSITIONS
    {
        /// <summary>
        /// NONE is -1, outside the run DIAL 0, ALERT 1, CONGESTION 2, so MAX 3 counts only those
        /// three positions.
        /// </summary>
        NONE = (-1),
        DIAL = 0,
        ALERT,
        CONGESTION,
        MAX
    }

    public enum CP_E_GENERATE_VALUES
    {
        NO = 0,
        YES,
        COND,
        MAX
    }

    [Flags]
    public enum CP_E_JOIN_LEG_FLAGS
    {
        /// <summary>
        /// Three separate bits 0x01 to 0x04.
        /// </summary>
        REMAIN = (1 << 0),
        INCOMING = (1 << 1),
        NO_NOTIFY     = (1 << 2),
    }

    [Flags]
    public enum CP_E_LOGIN_PARAMS
    {
        /// <summary>
        /// Six separate bits; a value with all parameters set is 0x3F, 63.
        /// </summary>
        NAMES        = (1 << 0),
        PRESENCE     = (1 << 1),
        HOLD_LEVEL   = (1 << 2),
        HOLD_INFO    = (1 << 3),
        ACTIVE_ALERT = (1 << 4),
        DISC_ON_CGT  = (1 << 5),
    }

    public enum CP_E_MONITOR_TYPE
    {
        DISABLED = 0,
        ON_DEMAND    = 1,
        ENABLE_ON_ALERTING = 2,
        ENABLE_ON_CONNECT = 3,
        MAX          = 4,
        /// <summary>
        /// DEFAULT -1 is declared after MAX; MAX has its own initializer, so it stays 4.
        /// </summary>
        DEFAULT = ( -1 )
    }
    
    public enum CP_E_NUMBERING_PLAN
    {
        /// <summary>
        /// DEFAULT is 0 here, so a zero-filled field reads DEFAULT; UNKNOWN 1 to ERMES 7 follow,
        /// MAX 8.
        /// </summary>
        DEFAULT = 0,
        UNKNOWN = 1,
        ISDN ,
        DATA ,
        TELEX ,
        NATIONAL ,
        PRIVATE ,
        ERMES,
        MAX
    }

    public enum CP_E_NUMBER_TYPE
    {
        /// <summary>
        /// Unlike CP_E_NUMBERING_PLAN, DEFAULT is -1, so a zero-filled field of this type reads
        /// UNKNOWN rather than DEFAULT.
        /// </summary>
        DEFAULT = (-1),
        UNKNOWN = 0,
        INTERNAL ,
        LOCAL ,
        NATIONAL ,
        INTERNATIONAL ,
        MAX
    }

    [Flags]
    public enum CP_E_OVERLAP_INFO
    {
        /// <summary>
        /// Three separate bits 0x01 to 0x04.
        /// </summary>
        SENDING_ENABLED   = (1 << 0),
        RECEIVING_ENABLED = (1 << 1),
        DIALING           = (1 << 2)
    }
    
    public enum CP_E_PORT_STATE
    {
        /// <summary>
        /// FREE has no initializer and is first, so it is 0; CREATED follows
        /// CALL_LEGS_COUNT_CHANGED 4 and is 5, DELETED 6, MAX 7.
        /// </summary>
        FREE ,
        WAIT_CONFIG_FREE = 3,
        READY = 2,
        WAIT_CONFIG = 1,
        CALL_LEGS_COUNT_CHANGED = 4,
        CREATED ,
        DELETED,
        MAX
    }

    public enum CP_E_PRESENTATION_IND
    {
        DEFAULT ,
        ALLOWED ,
        RESTRICTED ,
        NUMBER_NOT_AVAILABLE ,
        MAX
    }

    public enum CP_E_PROGRESS_INFO
    {
        /// <summary>
        /// IN_BAND_AVAILABLE is 0 and NONE is 1, so a zero-filled field of this type reads
        /// IN_BAND_AVAILABLE, not NONE.
        /// </summary>
        IN_BAND_AVAILABLE ,
        NONE,
        MAX
    }

    [Flags]
    public enum CP_E_PROGRESS_INFO_FLAGS
    {
        /// <summary>
        /// Six separate bits 0x01 to 0x20.
        /// </summary>
        RESET_ALERT         = (1 << 0),
        RESET_CONNECT       = (1 << 1),
        RESET_DISCONNECT    = (1 << 2),
        REQUEST_DIAL        = (1 << 3),
        REQUEST_ALERT       = (1 << 4),
        REQUEST_CONGESTION  = (1 << 5),
    }

    public enum CP_E_SCHEME
    {
        /// <summary>
        /// DEFAULT is -1, outside the run PHONE_NUMBER 0, URL 1, so MAX 2 counts only those two.
        /// </summary>
        DEFAULT = ( -1 ),
        PHONE_NUMBER = 0,
        URL ,
        MAX
    }

    public enum CP_E_SCREENING_IND
    {
        /// <summary>
        /// DEFAULT is 0 here, the value of a zero-filled field; MAX is 5.
        /// </summary>
        DEFAULT ,
        USER_NOT_SCREENED ,
        USER_VERIFIED_AND_PASSED ,
        USER_VERIFIED_AND_FAILED ,
        NETWORK ,
        MAX
    }

    public enum CP_E_TRANSFER_REASON
    {
        /// <summary>
        /// Numbered in source order from SAME_TID 0 to NO_IMPLICIT_SECOND 21, MAX 22; the digits in
        /// NO_ALERTING1 and NO_ALERTING2 are part of the names, whose values are 3 and 4.
        /// </summary>
        SAME_TID = 0,
        BOTH_NULL ,
        MULTIPOINT_TO_MULTIPOINT ,
        NO_ALERTING1 ,
        NO_ALERTING2 ,
        NOONE_ACTIVE ,
        EXPECTING_NEXT_DEST_FAILED ,
        LEG1_NOT_FOUND ,
        LEG2_NOT_FOUND ,
        CON1_NOT_FOUND ,
        CON2_NOT_FOUND ,
        BAD_CAUSE ,
        INVALID_TERMINAL ,
        SERVICE_CANNOT_HOLD ,
        OPONENT_SERVICE_CANNOT_HOLD ,
        PORT_NOT_FOUND ,
        IMPLICIT_DISABLED ,
        BAD_HOLD_STATE ,
        TOO_MUCH_CONECTIONS ,
        BAD_CON_STATE ,
        NO_OTHER_CONNECTION ,
        NO_IMPLICIT_SECOND,
        MAX
    }
    
    public enum CTI_E_CALL_STATE
    {
        BUILD = 0,
        ALERT ,
        ACTIVE ,
        CLEARING ,
        IDLE ,
        QUEUED ,
        ACTIVE_ALERTING ,
        SUSPENDED ,
        MAX
    }

    public enum CTI_E_CAUSE
    {
        /// <summary>
        /// A numeric cast from CP_E_CAUSE does not keep the name: UNKNOWN_DEST is 1 here, but
        /// CP_E_CAUSE uses 7 for DESTINATION_UNKNOWN and 1 for ANY_OTHER.
        /// </summary>
        NONE = 0,
        UNKNOWN_DEST ,
        NORMAL ,
        BUSY ,
        NOT_RESPONDING ,
        REJECTED ,
        UNSELECTED ,
        NO_CIRCUIT ,
        DISABLED_DEST ,
        FORWARDED ,
        INCOMPATIBLE_DEST ,
        OTHER,
        MAX
    }

    public enum CTI_E_DIRECTION
    {
        IN = 0,
        OUT ,
        MAX
    }

    public enum CTI_E_HOLD_STATE
    {
        /// <summary>
        /// HOLDED is 0, so a zero-filled field reads HOLDED.
        /// </summary>
        HOLDED = 0 ,
        ACTIVE ,
        MAX
    }

    public enum CTI_E_OBJECT_TYPE
    {
        STATION = 0,
        CALL_ID ,
        PORT ,
        MSG ,
        ALL ,
        GLOBAL ,
        PROFILE ,
        SERVICE ,
        USER ,
        PARK ,
        /// <summary>
        /// ACD_GROUP 11 is listed before TERMINAL 10; CONTACT_CENTER 12 is implicit after
        /// ACD_GROUP, MAX 13.
        /// </summary>
        ACD_GROUP = 11,
        TERMINAL = 10,
        CONTACT_CENTER = 12,
        MAX
    }

    public enum CTI_E_PROTOCOL_TYPE
    {
        NONE = 0,
        NNB_XML ,
        NNB_XML_AOC ,
        NNB_HTTP,
        MAX
    }

    public enum CTI_E_RESULT
    {
        OK = 0 ,
        INVALID_CALL_ID ,
        MANDATORY_IE_MISSING ,
        INVALID_OBJECT ,
        REJECTED ,
        INVALID_STATE ,
        USER_CANCEL = 7,
        INVALID_USER = 8,
        PROCEEDING = 6,
        /// <summary>
        /// DESTINATION_INVALID is pinned to 9, so DESTINATION_UNKNOWN is 10 and MAX is 11.
        /// </summary>
        DESTINATION_INVALID = 9,
        DESTINATION_UNKNOWN,
        MAX
    }

    public enum DB_E_COL_FORMAT
    {
        /// <summary>
        /// Numbered in source order from DEFAULT 0 to DATETIME_USEC 13, MAX 14.
        /// </summary>
        DEFAULT = 0 ,
        UNSIGNED ,
        BOOL ,
        BIN ,
        HEX ,
        ENUM ,
        BITFIELD ,
        DATE ,
        TIME ,
        TIME_MSEC ,
        TIME_USEC ,
        DATETIME ,
        DATETIME_MSEC ,
        DATETIME_USEC,
        MAX
    }

    public enum DB_E_COL_TYPE
    {
        RECORDS = 0 ,
        INTEGER ,
        REAL ,
        CHAR, 
        /// <summary>
        /// PCHAR jumps to 7, then UUID is pinned back to 4 so DATETIME 5 and TIMESTAMP 6 fill the
        /// gap; IMAGE 8 to GROUP_END 12 follow, MAX 13.
        /// </summary>
        PCHAR = 7, 
        UUID = 4,
        DATETIME = 5,
        TIMESTAMP = 6,
        IMAGE = 8, 
        SUBVIEW ,
        DIRTY , 
        GROUP_BEGIN ,
        GROUP_END, 
        MAX
    }

    public enum DB_E_INDEX_TYPE
    {
        NOT_UNIQUE = 0 ,
        UNIQUE ,
        COMMITED_ONLY ,
        DIRTY ,
        MAX
    }

    public enum DB_E_LOCKED_TRAN_STATUS 
    {
        LOCKED = 0 ,
        COMMITED ,
        ROLLEDBACK ,
        NOT_FOUND,
        MAX
    }

    public enum DB_E_PAGE_TYPE
    {
        EMPTY = 0 ,
        VERSION ,
        RECORDS,
        MAX
    }

    public enum DB_E_RELATION_TYPE
    {
        SIMPLE = 0 ,
        PARAM,
        MAX
    }
    
    public enum DB_E_RESULT
    {
        /// <summary>
        /// All values are explicit and cover 0 to 51 without holes, but not in source order: 2 to 6
        /// are declared after 43 and ACCESS_DENIED 44 comes last.
        /// </summary>
        OK = 0,
        NOT_IMPLEMENTED = 1,
        BAD_REQUEST = 7,
        FUTURE_LOG_NR = 17,
        IMPROPER_STATE = 18,
        TRANSACTION_NEEDED = 19,
        TRANSACTION_EXPIRED = 20,
        NO_SUCH_MODULE = 21,
        NO_SUCH_TABLE = 22,
        NO_SUCH_INDEX = 23,
        NO_SUCH_COLUMN = 24,
        NO_SUCH_KEY = 25,
        NO_SUCH_SUBSCRIBER = 26,
        KEY_ALREADY_EXISTS = 27,
        COLLISION_PK = 28,
        KEY_DOES_NOT_EXIST = 29,
        INVALID_PAGE_NR = 30,
        NO_DEMAND = 31,
        INVALID_DEMAND = 32,
        INVALID_STORAGE = 33,
        CORRUPTED_STORAGE = 34,
        INVALID_RECORD_PAGE = 35,
        DATA_CHECK_FAILED = 36,
        CURSOR_HANDLES_EXCEEDED = 37,
        INVALID_CURSOR_HANDLE = 38,
        TRANSACTION_TERMINATED = 39,
        INVALID_PCHAR = 40,
        REFERENCED_BY_FOREIGN_KEY = 41,
        REFERENCES_INVALID_KEY = 42,
        INVALID_SYNC_CMD = 43,
        ALREADY_REGISTERED = 3,
        BAD_RECORD_SIZE = 5,
        NO_RECORD_DEFINITION = 4,
        NO_UPGRADE_PROC = 6,
        BAD_MESS_GROUP = 8,
        BAD_CONTAINER = 9,
        BAD_TRANSACTION = 10,
        BAD_SENDER = 11,
        ALREADY_CLOSED = 12,
        ALREADY_COMMITED = 13,
        DEFERRED_QUEUE_EXHAUSTED = 14,
        SYNC_QUEUE_EXHAUSTED = 15,
        DBID_DOES_NOT_MATCH = 16,
        NOT_ALLOWED_HERE = 2,
        BOUND_TABLE = 45,
        NO_SESSION_KEY = 46,
        IMPROPER_KEY = 47,
        OUT_OF_SPACE = 48,
        INTERNAL_ERROR = 50,
        ACCESS_ERROR = 49,
        EXTERNAL_ERROR = 51,
        ACCESS_DENIED = 44,
        MAX = 52
    }

    public enum DB_E_SYNC_CMD
    {
        INSERT = 0 ,
        UPDATE ,
        DELETE ,
        MAX
    }

    public enum DB_E_SYNC_TYPE
    {
        BACKUP = 0,
        RESTORE ,
        RESTORE_AND_HOLD_ON ,
        CHANGES_GET ,
        CHANGES_PUT,
        MAX
    }

    public enum DB_E_TIME_COND_STATE
    {
        /// <summary>
        /// INVALID is 0, so a zero-filled field reads INVALID, not FALSE.
        /// </summary>
        INVALID = 0 ,
        FALSE ,
        TRUE ,
        MAX
    }

    [Flags]
    public enum DB_M_CAPABILITIES
    {
        /// <summary>
        /// Two separate bits, 0x0001 and 0x0002.
        /// </summary>
        COLUMN_MAP = 0x0001,
        SYNC = 0x0002,
    }
	
    [Flags]
    public enum DB_T_EVENT
    {
        /// <summary>
        /// Each member is one bit, with SPARE_n at bit n; FK_RELEASE_REQUEST 0x40 is listed before
        /// the ROW_ bits 0x08 to 0x20.
        /// </summary>
        INSERT = 0x00000001,
        UPDATE = 0x00000002,
        DELETE = 0x00000004,
        FK_RELEASE_REQUEST = 0x00000040,
        ROW_INSERT = 0x00000008,
        ROW_UPDATE = 0x00000010,
        ROW_DELETE = 0x00000020,
        SPARE_7 = 0x00000080,
        SPARE_8 = 0x00000100,
        SPARE_9 = 0x00000200,
        SPARE_10 = 0x00000400,
        SPARE_11 = 0x00000800,
        SPARE_12 = 0x00001000,
        SPARE_13 = 0x00002000,
        SPARE_14 = 0x00004000,
        SPARE_15 = 0x00008000,
        SPARE_16 = 0x00010000,
        SPARE_17 = 0x00020000,
        SPARE_18 = 0x00040000,
        SPARE_19 = 0x00080000,
        SPARE_20 = 0x00100000,
        SPARE_21 = 0x00200000,
        SPARE_22 = 0x00400000,
        SPARE_23 = 0x00800000,
        SPARE_24 = 0x01000000,
        SPARE_25 = 0x02000000,
        SPARE_26 = 0x04000000,
        SPARE_27 = 0x08000000,
        SPARE_28 = 0x10000000,
        SPARE_29 = 0x20000000,
        SPARE_30 = 0x40000000,
        /// <summary>
        /// int.MinValue is the int with only bit 31 set; the literal 0x80000000 is a uint and
        /// cannot be assigned to an int-based member without an unchecked cast.
        /// </summary>
        SPARE_31 = int.MinValue
    }

    [Flags]
    public enum DB_T_TABLE_FLAGS
    {
        /// <summary>
        /// Each member is one bit; BOUND 0x10 is declared last, and no member here has 0x0080.
        /// </summary>
        BOOTSTRAP = 0x0001,
        METADATA = 0x0002,
        PERSONAL = 0x0004,
        PRIVATE = 0x0008,
        EXTERN_RO = 0x0020,
        VOLATILE = 0x0040,
        TDO = 0x0100,
        TIME_CONDITIONED = 0x0200,
        DISAPPEARING_FK = 0x0400,
        SECURE = 0x0800,
        BOUND = 0x0010
    }

    public enum DLMNG_E_PORT_STATE
    {
        NULL = 0 ,
        /// <summary>
        /// ERROR 2 is declared before STOP 1; PRE_HW_CFG is pinned to 3, so HW_CFG to
        /// MEASURE_SLIP_ERROR run 4 to 29 and MAX is 30.
        /// </summary>
        ERROR = 2,
        STOP = 1,
        PRE_HW_CFG = 3,
        HW_CFG , 
        POST_HW_CFG ,
        ALLOC_DCHAN ,
        CONFIGURED ,
        STARTED ,
        STOPPED ,
        READY ,
        /// <summary>
        /// Values in each prefix group are contiguous: DCHAN_ 11 to 16, L1_ 17 to 21, LINE_ 22 to
        /// 25, MEASURE_ 26 to 29.
        /// </summary>
        DCHAN_NULL ,
        DCHAN_DISABLED ,
        DCHAN_IN_DISABLE ,
        DCHAN_ENABLED ,
        DCHAN_IN_ENABLE ,
        DCHAN_ACTIVE ,
        L1_NULL ,
        L1_DEACTIVE ,
        L1_ACTIVATE_REQ ,
        L1_ACTIVE ,
        L1_DEACTIVATE_REQ ,
        LINE_DEACTIVE ,
        LINE_L1_ACTIVE ,
        LINE_DCHAN_ACTIVE ,
        LINE_ACTIVE ,
        MEASURE_STOP ,
        MEASURE_OK ,
        MEASURE_BER_ERROR ,
        MEASURE_SLIP_ERROR,
        MAX
    }
    
    public enum DLMNG_E_PORT_STATE_TYPE
    {
        /// <summary>
        /// Numbered in source order from STACK 0 to MEAS 4, MAX 5.
        /// </summary>
        STACK = 0 ,
        DCHAN ,
        L1 ,
        LINE ,
        MEAS,
        MAX
    }

    public enum DSS1IEL3_E_CEI_STATE
    {
        /// <summary>
        /// Numbered in source order from FREE 0 to WAIT_RELEASE 4, MAX 5.
        /// </summary>
        FREE = 0 ,
        RELEASED ,
        WAIT_ESTABLISH ,
        ESTABLISH ,
        WAIT_RELEASE ,
        MAX
    }
}
