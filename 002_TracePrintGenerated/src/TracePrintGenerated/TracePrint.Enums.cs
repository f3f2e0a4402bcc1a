/*
 * Declares the numeric enumerations of the TracePrintGenerated namespace; they hold no logic or
 * shared state, and the only import, System, supplies the Flags attribute. Four are [Flags] bit
 * sets with single-bit members and no zero name, and every other one ends in a MAX member. In all
 * of those except SURF_E_TONE the values run from zero without gaps, so MAX equals the member
 * count. A check such as (int)v >= 0 && (int)v < (int)MAX therefore accepts exactly the named
 * values, e.g. 0–2 for SW_E_TRACE_STATE with MAX = 3.
 */
using System;

namespace TracePrintGenerated {
  public enum SURF_E_T38_TONE_DETECTION {
    NO = 0,
    CED = 1,
    CNG = 2,
    MAX = 3
  }

  public enum SURF_E_T38_TRANSPORT {
    UDP = 0,
    TCP = 1,
    UDP_CISCO_PATCH = 2,
    MAX = 3
  }

  /// <summary>
  /// Values are sparse: DTMF0–DTMF15 and PAUSE fill 0–16, then the numbering jumps to 32, 41, 49,
  /// 54, 87, 128 and beyond, so MAX = 255 is one past UNNAMED and not a member count. Casting a gap
  /// value such as 17 still compiles and runs, but Enum.IsDefined returns false for it and ToString
  /// yields "17".
  /// </summary>
  public enum SURF_E_TONE {
    DTMF0 = 0,
    DTMF1 = 1,
    DTMF2 = 2,
    DTMF3 = 3,
    DTMF4 = 4,
    DTMF5 = 5,
    DTMF6 = 6,
    DTMF7 = 7,
    DTMF8 = 8,
    DTMF9 = 9,
    DTMF10 = 10,
    DTMF11 = 11,
    DTMF12 = 12,
    DTMF13 = 13,
    DTMF14 = 14,
    DTMF15 = 15,
    PAUSE = 16,
    ANS = 32,
    ANS_BAR = 33,
    ANS_AM = 34,
    ANSAM_BAR = 35,
    CNG_FAX_TONE = 36,
    V8BIS_INI = 41,
    V8BIS_RES = 42,
    CT = 49,
    V21FLAG = 54,
    CAS = 87,
    MF_0 = 128,
    MF_1 = 129,
    MF_2 = 130,
    MF_3 = 131,
    MF_4 = 132,
    MF_5 = 133,
    MF_6 = 134,
    MF_7 = 135,
    MF_8 = 136,
    MF_9 = 137,
    MF_CODE11 = 138,
    MF_KP = 139,
    MF_KP2 = 140,
    MF_ST = 141,
    MF_CODE12 = 142,
    SS7_DUAL_TONE = 168,
    SS7_RETURN = 170,
    MFC_FWD_1 = 176,
    MFC_FWD_2 = 177,
    MFC_FWD_3 = 178,
    MFC_FWD_4 = 179,
    MFC_FWD_5 = 180,
    MFC_FWD_6 = 181,
    MFC_FWD_7 = 182,
    MFC_FWD_8 = 183,
    MFC_FWD_9 = 184,
    MFC_FWD_10 = 185,
    MFC_FWD_11 = 186,
    MFC_FWD_12 = 187,
    MFC_FWD_13 = 188,
    MFC_FWD_14 = 189,
    MFC_FWD_15 = 190,
    MFC_BACK_1 = 191,
    MFC_BACK_2 = 192,
    MFC_BACK_3 = 193,
    MFC_BACK_4 = 194,
    MFC_BACK_5 = 195,
    MFC_BACK_6 = 196,
    MFC_BACK_7 = 197,
    MFC_BACK_8 = 198,
    MFC_BACK_9 = 199,
    MFC_BACK_10 = 200,
    MFC_BACK_11 = 201,
    MFC_BACK_12 = 202,
    MFC_BACK_13 = 203,
    MFC_BACK_14 = 204,
    MFC_BACK_15 = 205,
    NO_TONE = 214,
    V22_USB1 = 224,
    ROH_TONE = 225,
    V32_AA_AC = 227,
    GR30 = 228,
    V23 = 229,
    USER_TONE1 = 230,
    USER_TONE2 = 231,
    USER_TONE3 = 232,
    USER_TONE4 = 233,
    /// <summary>
    /// UNNAMED and MAX take 254 and 255, the two largest values here, so every member fits in the
    /// 0–255 range of a byte.
    /// </summary>
    UNNAMED = 254,
    MAX = 255
  }

  public enum SURF_E_TONE_GEN_STATE {
    IDLE = 0,
    ACTIVE = 1,
    QUEUED = 2,
    MAX = 3
  }

  /// <summary>
  /// HANDLE_ALL_TONES is 3, which equals HANDLE_CPS_TONES | HANDLE_MODEM_TONES (1 | 2); without
  /// [Flags], 3 still prints as HANDLE_ALL_TONES because it is a named value, and a bit test such
  /// as (v &amp; HANDLE_MODEM_TONES) != 0 holds for both 2 and 3.
  /// </summary>
  public enum SURF_E_TONE_HANDLING {
    DONT_HANDLE = 0,
    HANDLE_CPS_TONES = 1,
    HANDLE_MODEM_TONES = 2,
    HANDLE_ALL_TONES = 3,
    MAX = 4
  }

  /// <summary>
  /// Same arithmetic as the enum above: RXTX = RX | TX = 3.
  /// </summary>
  public enum SURF_E_TRANSFER_MODE {
    NONE = 0,
    RX = 1,
    TX = 2,
    RXTX = 3,
    MAX = 4
  }

  public enum SURF_E_VAD_STATE {
    INACTIVE_VOICE = 0,
    ACTIVE_VOICE = 1,
    INACTIVE_VOICE_UPDATE = 2,
    MAX = 3
  }

  public enum SURF_E_VAD_TYPE {
    G729B = 0,
    LIGHT = 1,
    MAX = 2
  }

  /// <summary>
  /// Sixty-one codec members run 0–60 without gaps, so MAX = 61 can size an array indexed by the
  /// enum value.
  /// </summary>
  public enum SURF_E_VOCODER {
    G711A = 0,
    G711MU = 1,
    G723_1 = 2,
    G723_1H = 3,
    G723_1L = 4,
    G723_1A = 5,
    G726_40 = 6,
    G726_32 = 7,
    G726_24 = 8,
    G726_16 = 9,
    G728_16 = 10,
    G728_128 = 11,
    G728_96 = 12,
    G729 = 13,
    G729_A = 14,
    G729_B = 15,
    G729_AB = 16,
    GSM_FR = 17,
    GSM_EFR = 18,
    GSM_AMR475_BE = 19,
    GSM_AMR515_BE = 20,
    GSM_AMR59_BE = 21,
    GSM_AMR67_BE = 22,
    GSM_AMR74_BE = 23,
    GSM_AMR795_BE = 24,
    GSM_AMR102_BE = 25,
    GSM_AMR122_BE = 26,
    GSM_AMR475_OA = 27,
    GSM_AMR515_OA = 28,
    GSM_AMR59_OA = 29,
    GSM_AMR67_OA = 30,
    GSM_AMR74_OA = 31,
    GSM_AMR795_OA = 32,
    GSM_AMR102_OA = 33,
    GSM_AMR122_OA = 34,
    LINEAR = 35,
    CLEAR = 36,
    FULL_EVRC = 37,
    HALF_EVRC = 38,
    FULL_EVRC_BF = 39,
    HALF_EVRC_BF = 40,
    GSM_WB_AMR66_BE = 41,
    GSM_WB_AMR885_BE = 42,
    GSM_WB_AMR1265_BE = 43,
    GSM_WB_AMR1425_BE = 44,
    GSM_WB_AMR1585_BE = 45,
    GSM_WB_AMR1825_BE = 46,
    GSM_WB_AMR1985_BE = 47,
    GSM_WB_AMR2305_BE = 48,
    GSM_WB_AMR2385_BE = 49,
    GSM_WB_AMR66_OA = 50,
    GSM_WB_AMR885_OA = 51,
    GSM_WB_AMR1265_OA = 52,
    GSM_WB_AMR1425_OA = 53,
    GSM_WB_AMR1585_OA = 54,
    WB_AMR1825_OA = 55,
    GSM_WB_AMR1985_OA = 56,
    GSM_WB_AMR2305_OA = 57,
    GSM_WB_AMR2385_OA = 58,
    ILBC_20MS = 59,
    ILBC_30MS = 60,
    MAX = 61
  }

  public enum SURF_E_VOICE_CHANNEL_MODE {
    REGULAR = 0,
    PTP = 1,
    FE_IP = 2,
    FE_TDM = 3,
    FE_APR = 4,
    MAX = 5
  }

  public enum SURF_E_VOICE_DIRECTION {
    TDM = 0,
    IP = 1,
    BOTH = 2,
    MAX = 3
  }

  public enum SURF_E_VOICE_MOIP_PREFER {
    VBD = 0,
    MOIP = 1,
    MAX = 2
  }

  /// <summary>
  /// As a [Flags] set, DOWNSTREAM | UPSTREAM = 3 prints as "DOWNSTREAM, UPSTREAM"; no member is 0,
  /// so default(SW_B_ATTACH_MODE) prints as "0".
  /// </summary>
  [Flags]
  public enum SW_B_ATTACH_MODE {
    DOWNSTREAM = 1,
    UPSTREAM = 2
  }

  /// <summary>
  /// Same layout as SW_B_ATTACH_MODE: bits 1 and 2, both together 3.
  /// </summary>
  [Flags]
  public enum SW_B_GLOBAL_FLAGS {
    MONITOR_RECORD_SHORT_NAMES = 1,
    MONITOR_RECORD_WAVE = 2
  }

  public enum SW_E_CHANNEL_DIGITAL_TYPE {
    NONE = 0,
    D = 1,
    B = 2,
    H0 = 3,
    H11 = 4,
    H12 = 5,
    MAX = 6
  }

  public enum SW_E_CHANNEL_STATE {
    IDLE = 0,
    DEACTIVATED = 1,
    ACTIVE = 2,
    ALLOC_CONFORM_REQ = 3,
    ALLOC_REQ = 4,
    REALLOC_REQ = 5,
    FREE_REQ = 6,
    CHECK_REQ = 7,
    SUSPEND_REQ = 8,
    RESUME_REQ = 9,
    ACTIVATE_REQ = 10,
    REACTIVATE_REQ = 11,
    DEACTIVATE_REQ = 12,
    MAX = 13
  }

  public enum SW_E_CHANNEL_STREAM_STATE {
    DISCONNECTED = 0,
    DISCONNECTING = 1,
    RECONNECTING = 2,
    CONNECTING = 3,
    CONNECTED = 4,
    ERROR = 5,
    MAX = 6
  }

  public enum SW_E_PORT_TYPE {
    UNKNOWN = 0,
    TDM_BUS = 1,
    TDM_ENDPOINT = 2,
    TDM_ENDPOINT_SHARED = 3,
    TDM_ENDPOINT_DIGITAL = 4,
    CONF = 5,
    RTP = 6,
    MAX = 7
  }

  /// <summary>
  /// Carries [Flags] like the SW_B_ sets; SHARED | AUTO_DELETE gives 3, and its zero default
  /// likewise has no name.
  /// </summary>
  [Flags]
  public enum SW_E_PROGRESS_FLAG {
    SHARED = 1,
    AUTO_DELETE = 2
  }

  public enum SW_E_PROGRESS_PAR {
    TEST = 0,
    ACTUAL_TIME = 1,
    CREATE_TIME = 2,
    CLIP = 3,
    VM_NEW_RECORDS = 4,
    QUEUE_ORDER = 5,
    MAX = 6
  }

  public enum SW_E_PROGRESS_PAR_FMT {
    TIME_N = 0,
    TIME_A = 1,
    DAY_MONTH = 2,
    DAY_MONTH_YEAR = 3,
    DAYOFWEEK_DAY_MONTH = 4,
    DAYOFWEEK_DAY_MONTH_YEAR = 5,
    NUMBER_NM = 6,
    NUMBER_NF = 7,
    NUMBER_NN = 8,
    NUMBER_AM = 9,
    NUMBER_AF = 10,
    NUMBER_AN = 11,
    UNITS_N = 12,
    UNITS_A = 13,
    PHONE_NUMBER = 14,
    MAX = 15
  }

  public enum SW_E_RESOURCE_ID {
    UNKNOWN = 0,
    TDM_SWITCH = 1,
    TDM_BUS = 2,
    TONE_SWITCH = 3,
    CONF_BRIDGE = 4,
    RTP_SWITCH = 5,
    RTP_INTERFACE = 6,
    MAX = 7
  }

  /// <summary>
  /// OK is 0, so an unassigned field or default(SW_E_RESULT) reads as OK rather than UNKNOWN.
  /// </summary>
  public enum SW_E_RESULT {
    OK = 0,
    UNKNOWN = 1,
    NOT_FOUND = 2,
    EXHAUSTED = 3,
    NO_CHANNEL = 4,
    ALREADY_EXIST = 5,
    ALREADY_OPEN = 6,
    ALREADY_ALLOCATED = 7,
    ALREADY_REGISTERED = 8,
    INVALID_PARAMS = 9,
    MAX = 10
  }

  public enum SW_E_TDM_BUS_MODE {
    SIMPLEX = 0,
    HALF_DUPLEX = 1,
    DUPLEX = 2,
    MAX = 3
  }

  public enum SW_E_TDM_CHANNEL_STATE {
    UNKNOWN = 0,
    ATTACHED = 1,
    TRISTATE = 2,
    MESSAGE = 3,
    BER = 4,
    MAX = 5
  }

  public enum SW_E_TRACE_STATE {
    CREATE = 0,
    DESTROY = 1,
    CHANGE = 2,
    MAX = 3
  }

  /// <summary>
  /// Here UNKNOWN takes 0 and OK is 1, so the default value reads as UNKNOWN, unlike SW_E_RESULT.
  /// </summary>
  public enum TFTPC_E_STATUS {
    UNKNOWN = 0,
    OK = 1,
    FAILED = 2,
    RUNNING = 3,
    MAX = 4
  }

  /// <summary>
  /// Single-bit flags: USE_DB | READ_ONLY = 3 sets both, and HasFlag or a bitwise AND tests one.
  /// </summary>
  [Flags]
  public enum TFTP_E_SETUP_FLAGS {
    USE_DB = 1,
    READ_ONLY = 2
  }

  /// <summary>
  /// The number in each member name differs from its value: values are positions 0–29, so
  /// (int)UTF8_NON_ASCII_CHAR_201 is 1, not 201, and MAX = 30 counts the members.
  /// </summary>
  public enum UTF8_NON_ASCII_CHAR_CS {
    UTF8_NON_ASCII_CHAR_193 = 0,
    UTF8_NON_ASCII_CHAR_201 = 1,
    UTF8_NON_ASCII_CHAR_205 = 2,
    UTF8_NON_ASCII_CHAR_211 = 3,
    UTF8_NON_ASCII_CHAR_218 = 4,
    UTF8_NON_ASCII_CHAR_221 = 5,
    UTF8_NON_ASCII_CHAR_225 = 6,
    UTF8_NON_ASCII_CHAR_233 = 7,
    UTF8_NON_ASCII_CHAR_237 = 8,
    UTF8_NON_ASCII_CHAR_243 = 9,
    UTF8_NON_ASCII_CHAR_250 = 10,
    UTF8_NON_ASCII_CHAR_253 = 11,
    UTF8_NON_ASCII_CHAR_268 = 12,
    UTF8_NON_ASCII_CHAR_269 = 13,
    UTF8_NON_ASCII_CHAR_270 = 14,
    UTF8_NON_ASCII_CHAR_271 = 15,
    UTF8_NON_ASCII_CHAR_282 = 16,
    UTF8_NON_ASCII_CHAR_283 = 17,
    UTF8_NON_ASCII_CHAR_327 = 18,
    UTF8_NON_ASCII_CHAR_328 = 19,
    UTF8_NON_ASCII_CHAR_344 = 20,
    UTF8_NON_ASCII_CHAR_345 = 21,
    UTF8_NON_ASCII_CHAR_352 = 22,
    UTF8_NON_ASCII_CHAR_353 = 23,
    UTF8_NON_ASCII_CHAR_356 = 24,
    UTF8_NON_ASCII_CHAR_357 = 25,
    UTF8_NON_ASCII_CHAR_366 = 26,
    UTF8_NON_ASCII_CHAR_367 = 27,
    UTF8_NON_ASCII_CHAR_381 = 28,
    UTF8_NON_ASCII_CHAR_382 = 29,
    MAX = 30
  }

  public enum WRAP_ZENLAVIK_E_EVENT {
    UNKNOWN = 0,
    ERROR_ALLOC = 1,
    ERROR_RUN = 2,
    UNREADY = 3,
    READY = 4,
    DEACTIVE = 5,
    ACTIVE = 6,
    RX = 7,
    RX_EMPTY = 8,
    TX = 9,
    TX_EMPTY = 10,
    STORAGE_OPEN = 11,
    STORAGE_CLOSE = 12,
    STORAGE_OPCOMPLETE = 13,
    STORAGE_NOTIFY = 14,
    FILE_OPEN = 15,
    FILE_CLOSE = 16,
    FILE_WRITE_READY = 17,
    MAX = 18
  }

  /// <summary>
  /// OK is 0, so default(XML_RESULT) reads as OK; a test v != XML_RESULT.OK catches every other
  /// member, 1 through 22.
  /// </summary>
  public enum XML_RESULT {
    OK = 0,
    INTERNAL_ERROR = 1,
    INVALID_AT_THE_TOP_LEVEL = 2,
    END_TAG_WAS_NOT_EXPECTED = 3,
    INVALID_NAME_BEGINNING = 4,
    INVALID_NAME_CHAR = 5,
    INVALID_ATTR_CHAR = 6,
    INVALID_UTF8_CHAR = 7,
    INVALID_ENTITY_CHAR = 8,
    RIGHT_ANGLE_BRACKET_WAS_EXPECTED = 9,
    EQUAL_SIGN_WAS_EXPECTED = 10,
    QUOTE_CHAR_WAS_EXPECTED = 11,
    REQUIRED_WHITESPACE_MISSING = 12,
    SLASH_WAS_EXPECTED = 13,
    END_TAG_DOESNT_MATCH_THE_START_TAG = 14,
    UNDEFINED_ENTITY = 15,
    MANDATORY_ATTR_MISSING = 16,
    INVALID_ATTR_VALUE = 17,
    UNDEFINED_ELEMENT = 18,
    UNDEFINED_ATTRIBUTE = 19,
    INVALID_CONTENT = 20,
    COMMENT_TAG_WAS_NOT_EXPECTED = 21,
    DASH_WAS_EXPECTED = 22,
    MAX = 23
  }

  public enum _NNB_E_AOC_STATE {
    UNBOUND = 0,
    UNBOUND_LOCAL = 1,
    BOUND = 2,
    FETCHING = 3,
    READY = 4,
    ERROR = 5,
    MAX = 6
  }

  public enum _SIP_E_URI_USER_TYPE {
    UNSPEC = 0,
    PHONE = 1,
    MAX = 2
  }
}
