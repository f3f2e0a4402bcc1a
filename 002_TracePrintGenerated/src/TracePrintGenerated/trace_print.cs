/*
 * Gives names to integer codes for hardware reset, LED and access control, IP header fields, GSM
 * port, SIM and USSD states, kernel languages, handles and messages, and HTTP parsing, as
 * int-backed enums with no methods or shared state. Each member's number is either written out or
 * one more than the member before. Casting a raw integer to the right type and calling ToString
 * gives the member name, and a number with no member prints as digits. Most enums end in MAX,
 * which in the densely numbered ones equals the member count. System is imported for the two
 * [Flags] types, which have no MAX.
 */
using System;

namespace TracePrintGenerated
{
#pragma warning disable 1591

        // HW_RESET
        public enum HW_E_RESET_MODE
        {
                /// <summary>
                /// MAX has no explicit value, so it takes the next number after PULSE, 3, which is
                /// also the count of real modes and can bound a check such as 0 &lt;= v &lt; MAX.
                /// </summary>
                ON = 0,
                OFF = 1,
                PULSE = 2,
                MAX
        };

        // HW_LED
        public enum HW_E_LED_CONTROL_MODE
        {
                /// <summary>
                /// OFF is 0 here, but in HW_E_RESET_MODE ON is 0, so the same number names opposite
                /// states in the two enums; a raw value must be cast to the right type before it is
                /// printed.
                /// </summary>
                OFF = 0,
                ON = 1,
                BLINK = 2,
                MAX
        };

        // HW_ACCESS
        public enum HW_E_ACCESS_METHOD
        {
                /// <summary>
                /// RD, WR and CHECK take 0 to 2, so MAX is 3.
                /// </summary>
                RD = 0,
                WR = 1,
                CHECK = 2,
                MAX
        };
        /// <summary>
        /// U8 to U64 run 0 to 3 in order of width. ANY is 4 and lies below MAX, which is 5, so a
        /// bound check against MAX accepts ANY along with the fixed widths.
        /// </summary>
        public enum HW_E_ACCESS_TYPE
        {
                U8 = 0,
                U16 = 1,
                U32 = 2,
                U64 = 3,
                ANY = 4,
                MAX
        };

        // IP
        public enum IP_E_PROTOCOL
        {
                /// <summary>
                /// Values are the IP protocol numbers, not ordinals, so the range has gaps; casting
                /// 2 gives no named member and ToString prints "2".
                /// </summary>
                ICMP = 1,
                TCP = 6,
                UDP = 17,
                /// <summary>
                /// MAX is set to 18, one past UDP, so it is an upper bound on the values and not a
                /// count of the three members.
                /// </summary>
                MAX = 18
        };

        /// <summary>
        /// With Flags, ToString names each set bit, so 0x05 prints as "MINIMIZE_COST,
        /// MAXIMIZE_THROUGHPUT"; no member is 0, so a value of 0 prints as "0", and a set bit with
        /// no name, such as 0x10, makes the whole value print as digits.
        /// </summary>
        [Flags]
        public enum IP_E_TOS
        {
                MINIMIZE_COST = 0x01,
                MAXIMIZE_RELIABILITY = 0x02,
                MAXIMIZE_THROUGHPUT = 0x04,
                MINIMIZE_DELAY = 0x08
        };

        /// <summary>
        /// Eight levels, 0 to 7, fit in three bits and MAX is 8; unlike IP_E_TOS these are plain
        /// levels, not bits, so they are not combined.
        /// </summary>
        public enum IP_E_PRECEDENCE
        {
                ROUTINE = 0,
                PRIORITY = 1,
                IMMEDIATE = 2,
                FLASH = 3,
                FLASH_OVERRIDE = 4,
                CRITICAL = 5,
                INTERNETWORK_CONTROL = 6,
                NETWORK_CONTROL = 7,
                MAX
        };

        // GSM_E_PORT

        public enum GSM_E_PORT_STACK_STATE
        {
                /// <summary>
                /// NULL is 0, so a zero-initialised field of this type reads as NULL; MAX follows
                /// WRITE_LOCKS at 18 and so is 19.
                /// </summary>
                NULL = 0,
                STOP = 1,
                WAIT_SIM_STATE = 2,
                PUT_PIN = 3,
                PUT_PUK = 4,
                LOGOUT = 5,
                SCAN_NETS = 6,
                IN_LOGIN = 7,
                IN_LOGIN_NOT_FOUND = 8,
                IN_LOGIN_DENIED = 9,
                LOGIN = 10,
                LOGIN_WAIT_SIGNAL = 11,
                LOGIN_POOR_SIGNAL = 12,
                IN_LOGOUT = 13,
                ERROR = 14,
                ENGINE_SPEC_CFG = 15,
                PUT_CFG_ATCMD = 16,
                PUT_AUDIO_PARS = 17,
                WRITE_LOCKS = 18,
                MAX
        }

        /// <summary>
        /// Each member is one bit, and the UNUSED members hold 0x04 and 0x80 so every bit from 0x01
        /// to 0x200 has a name; a word such as 0x09 prints as "ROAMING_ENABLE, SQ_MONITORING".
        /// There is no MAX here, so no bound check comes with this type.
        /// </summary>
        [Flags]
        public enum GSM_E_PORT_CONFIG_FLAGS
        {
                ROAMING_ENABLE = 0x01,
                MANUAL_ENABLE = 0x02,
                UNUSED_04 = 0x04,
                SQ_MONITORING = 0x08,
                SQ_MEASURING = 0x10,
                INTEGRA = 0x20,
                DISC_TONE = 0x40,
                UNUSED_80 = 0x80,
                EMERGENCY_NO_INTEGRA = 0x100,
                DTMF_FILTERING = 0x200,
        }

        /// <summary>
        /// Like the port stack state it starts with NULL = 0; MAX follows WRITING and is 4.
        /// </summary>
        public enum GSM_E_PORT_IMEI_STATE
        {
                NULL = 0,
                IDLE = 1,
                PENDING = 2,
                WRITING = 3,
                MAX
        }

        // GSM_E_RESULT

        public enum GSM_E_RESULT
        {
                /// <summary>
                /// OK is 0, so zero is the only success code. The members are not in numeric order,
                /// yet 0 to 22 are each used once, and MAX is written out as 23, the count.
                /// </summary>
                OK = 0,
                INVALID_STATE = 1,
                INVALID_PARAM = 2,
                INVALID_PWD = 3,
                ATCMD_END = 4,
                ATCMD_PART = 5,
                ATCMD_TOO_MUCH_CMDS = 6,
                NET_LOGIN_LOGGED = 7,
                NET_LOGIN_DENIED = 8,
                NET_LOGIN_NOT_FOUND = 9,
                SMS_UNREADED = 10,
                SMS_READED = 11,
                SMS_QUEUE_FULL = 12,
                SMS_IN_CALL = 13,
                SMS_NO_TXT = 14,
                SMS_CANCELED = 15,
                SMS_INVALID_FMT = 16,
                SMS_INVALID_DEST = 17,
                /// <summary>
                /// USSD_CANCELED is 21 while USSD_TOO_MUCH_CMDS on the next line is 20; the written
                /// numbers, not the line order, set each value.
                /// </summary>
                USSD_CANCELED = 21,
                USSD_TOO_MUCH_CMDS = 20,
                USSD_IN_CALL = 22,
                /// <summary>
                /// These two fill 18 and 19, the gap between SMS_INVALID_DEST at 17 and the USSD
                /// members at 20 to 22.
                /// </summary>
                LOCK_SIM_FULL = 18,
                LOCK_NET_FULL = 19,
                MAX = 23
        }

        // GSM_E_SIM_STATE

        public enum GSM_E_SIM_STATE
        {
                /// <summary>
                /// INVALID_STATE is 1 and NO_PRESENT 0 although written in the opposite order. MAX
                /// has no number and follows ERROR at 5, so it is 6, the count of states 0 to 5.
                /// </summary>
                INVALID_STATE = 1,
                NO_PRESENT = 0,
                PIN = 2,
                PUK = 3,
                READY = 4,
                ERROR = 5,
                MAX
        }

        // GSM_E_USSD_STATE

        public enum GSM_E_PORT_USSD_STATE
        {
                /// <summary>
                /// NULL to CANCELING take 0 to 5, so MAX is 6.
                /// </summary>
                NULL = 0,
                IDLE = 1,
                WAIT_CALL = 2,
                WAIT_CONF = 3,
                PENDING = 4,
                CANCELING = 5,
                MAX
        }

        // GSM_E_USSD_CMD_STATE

        public enum GSM_E_USSD_CMD_STATE
        {
                /// <summary>
                /// Starts at IDLE = 0 with no NULL member, so a zero value reads as IDLE; CANCELED,
                /// INVALID_STATE and OK take 5 to 7 and MAX is 8.
                /// </summary>
                IDLE = 0,
                QUEUED = 1,
                PROCEEDING = 2,
                CANCELING = 3,
                WAIT_CALL_END = 4,
                CANCELED = 5,
                INVALID_STATE = 6,
                OK = 7,
                MAX
        }

        // GSM_E_USSD_REF_TYPE

        public enum GSM_E_USSD_REF_TYPE
        {
                /// <summary>
                /// Two members, 0 and 1, so MAX is 2.
                /// </summary>
                CREDIT_ASK = 0,
                DB = 1,
                MAX
        }

        // GSM_E_SMS_MODE

        public enum GSM_E_SMS_MODE
        {
                TXT = 0,
                PDU = 1,
                MAX
        }

        // KER_E_LANG_ID

        public enum KER_E_LANG_ID
        {

                /// <summary>
                /// Values are sparse. ANY is 0xFFFF, DEF is 0, and members of one group share the
                /// low byte: the AR_ members all end in 01 and the EN_ members in 09, with the
                /// higher bits setting the variant. A number not listed prints as digits through
                /// ToString.
                /// </summary>
                ANY = 0xFFFF,
                DEF = 0x0000,
                AF = 0x0436,
                SQ = 0x041c,
                AR_SA = 0x0401,
                AR_IQ = 0x0801,
                AR_EQ = 0x0C01,
                AR_LY = 0x1001,
                AR_DZ = 0x1401,
                AR_MA = 0x1801,
                AR_TN = 0x1C01,
                AR_OM = 0x2001,
                AR_YE = 0x2401,
                AR_SY = 0x2801,
                AR_JO = 0x2C01,
                AR_LB = 0x3001,
                AR_KW = 0x3401,
                AR_AE = 0x3801,
                AR_BH = 0x3C01,
                AR_QA = 0x4001,
                EU = 0x042d,
                BG = 0x0402,
                BE = 0x0423,
                CA = 0x0403,
                ZH_TW = 0x0404,
                ZH_CN = 0x0804,
                ZH_HK = 0x0c04,
                ZH_SQ = 0x1004,
                HR = 0x041a,
                CS = 0x0405,
                DA = 0x0406,
                NL = 0x0413,
                NL_BE = 0x0813,
                EN = 0x0009,
                EN_US = 0x0409,
                EN_GB = 0x0809,
                EN_AU = 0x0c09,
                EN_CA = 0x1009,
                EN_NZ = 0x1409,
                EN_IR = 0x1809,
                EN_ZA = 0x1c09,
                EN_JM = 0x2009,
                EN_CR = 0x2409,
                EN_BZ = 0x2809,
                EN_TT = 0x2c09,
                ET = 0x0425,
                FA = 0x0429,
                FO = 0x0438,
                FI = 0x040b,
                FR = 0x040c,
                FR_BE = 0x080c,
                FR_CA = 0x0c0c,
                FR_CH = 0x100c,
                FR_LU = 0x140c,
                GD = 0x043c,
                GD_IE = 0x083c,
                DE = 0x0407,
                DE_CH = 0x0807,
                DE_AT = 0x0c07,
                DE_LU = 0x1007,
                DE_LI = 0x1407,
                EL = 0x0408,
                HE = 0x040d,
                HI = 0x0439,
                HU = 0x040e,
                IS = 0x040f,
                IN = 0x0421,
                IT = 0x0410,
                IT_CH = 0x0810,
                JA = 0x0411,
                KO = 0x0412,
                KO_JO = 0x0812,
                LV = 0x0426,
                LT = 0x0427,
                MT = 0x043a,
                MK = 0x042F,
                MS = 0x043E,
                NO = 0x0414,
                NO_NY = 0x0814,
                PL = 0x0415,
                PT_BR = 0x0416,
                PT = 0x0816,
                RM = 0x0417,
                RO = 0x0418,
                RO_MO = 0x0818,
                RU = 0x0419,
                RU_MO = 0x0819,
                SR_LA = 0x081a,
                SR = 0x0C1A,
                SK = 0x041b,
                SB = 0x042e,
                SV_FI = 0x081d,
                SV = 0x041d,
                SX = 0x0430,
                SL = 0x0424,
                ES_MX = 0x080a,
                ES = 0x040a,
                ES_MS = 0x0c0a,
                ES_GT = 0x100a,
                ES_CR = 0x140a,
                ES_PA = 0x180a,
                ES_DO = 0x1c0a,
                ES_VE = 0x200a,
                ES_CO = 0x240a,
                ES_PE = 0x280a,
                ES_AR = 0x2c0a,
                ES_EC = 0x300a,
                ES_CL = 0x340a,
                ES_UY = 0x380a,
                ES_PY = 0x3c0a,
                ES_BO = 0x400a,
                ES_SV = 0x440a,
                ES_HN = 0x480a,
                ES_NI = 0x4c0a,
                ES_PR = 0x500a,
                SZ = 0x043b,
                TH = 0x041e,
                TR = 0x041f,
                TS = 0x0431,
                TN = 0x0432,
                UK = 0x0422,
                UR = 0x0420,
                VE = 0x0433,
                VI = 0x042a,
                XH = 0x0434,
                JI = 0x043d,
                ZU = 0x0435,
                MAX
        }

        // KER_E_TYPE_SIZES
        public enum KER_E_TYPE_SIZES
        {
                /// <summary>
                /// Plain ordinals 0 to 3; MAX is 4, the member count, so it can size an array with
                /// one slot per member.
                /// </summary>
                VERSION = 0,
                ALIGNMENT = 1,
                TRACE_ID = 2,
                TRACE_TIME = 3,
                MAX
        }

        // KER_E_PROCESS_NNLIB_FOLDER
        public enum KER_E_PROCESS_NNLIB_FOLDER
        {
                /// <summary>
                /// Ordinals 0 to 4 with MAX 5.
                /// </summary>
                DEFAULT_INIFILE = 0,
                LOG_DATA = 1,
                TRACE_FILE_PREFIX = 2,
                TRACE_ARCH_FILE_PREFIX = 3,
                DB_DATA = 4,
                MAX
        }

        // KER_HANDLE_TYPE

        public enum KER_HANDLE_TYPE
        {
                /// <summary>
                /// Written out of order: THREAD is 0, MSGB_CHANNEL 1 and MSGB_REMOTE_THREAD, listed
                /// near the end, 2, so 0 to 12 are each used and MAX is written out as 13. INVALID
                /// (-127) and ALL (-126) are negative, so a check 0 &lt;= v &lt; MAX rejects both.
                /// </summary>
                MSGB_CHANNEL = 1,
                THREAD = 0,
                TIMER = 3,
                ALARM = 4,
                MM_TIMER = 5,
                SCREEN = 6,
                CIRCFILE = 7,
                TRACE = 8,
                TRACE_VIEW = 9,
                IRQ = 10,
                SHARED_MEMORY = 11,
                SOUND = 12,
                INVALID = -127,
                ALL = -126,
                MSGB_REMOTE_THREAD = 2,
                MAX = 13
        }

        // KER_INDEP_CORE_E_TRACE_HANDLE_EVENT

        public enum KER_INDEP_CORE_E_TRACE_HANDLE_EVENT
        {
                /// <summary>
                /// CREATE to SET_PARS take 0 to 3 and MAX is 4.
                /// </summary>
                CREATE = 0,
                DESTROY = 1,
                SET_NAME = 2,
                SET_PARS = 3,
                MAX
        }

        // KER_INDEP_CORE_E_TRACE_THREAD_EVENT

        public enum KER_INDEP_CORE_E_TRACE_THREAD_EVENT
        {
                /// <summary>
                /// START to UNREADY take 0 to 3 and MAX is 4.
                /// </summary>
                START = 0,
                STOP = 1,
                READY = 2,
                UNREADY = 3,
                MAX
        }

        // KER_MESS_APP_VMTABLE

        public enum KER_APP_VMTABLE_INDEX
        {
                /// <summary>
                /// Two members, so MAX is 2.
                /// </summary>
                REBOOT_REQ = 0,
                REBOOT_PREPARE = 1,
                MAX
        }

        // KER_MESS_APIPSCOMMON

        public enum KER_MESS_ENUM_APIPSCOMMON
        {
                /// <summary>
                /// TIMER_DISCONNECT_REQ is 18 although written after DB_SUBSCRIBE_EVENT at 19.
                /// Values 0 to 25 each appear once, and MAX follows TIMER_VOICE_MONITOR, so it is
                /// 26.
                /// </summary>
                CHANNEL_ALLOC = 0,
                CHANNEL_REALLOC = 1,
                CHANNEL_FREE = 2,
                CHANNEL_CHECK = 3,
                CHANNEL_PEER = 4,
                CHANNEL_PEER_ERROR = 5,
                NUMBER_IND = 6,
                FSK_IND = 7,
                DIAL_TONE_DETECTED = 8,
                CONGESTION_TONE_DETECTED = 9,
                TIMER_TONE_HOLD = 10,
                TONE_FLASH_IND = 11,
                TONE_DISC_IND = 12,
                DTMF_TX_CONF = 13,
                DTMF_TX_EMPTY = 14,
                FSK_TX_CONF = 15,
                FSK_TX_EMPTY = 16,
                MANDATORY_UR_READY = 17,
                DB_SUBSCRIBE_EVENT = 19,
                TIMER_DISCONNECT_REQ = 18,
                DB_CAUSE_MAP_GET_REQ = 20,
                DB_CAUSE_MAP_IND = 21,
                DB_CAUSE_MAP_TABLE_GET_REQ = 22,
                DB_CAUSE_MAP_TABLE_FREE_REQ = 23,
                DB_CAUSE_MAP_TABLE_IND = 24,
                TIMER_VOICE_MONITOR = 25,
                MAX
        }

        // KER_MESS_ENUM_ASL
        public enum KER_MESS_ENUM_ASL
        {
                /// <summary>
                /// DB_SUBSCRIBE_EVENT is 0 here but 19 in KER_MESS_ENUM_APIPSCOMMON, so a message
                /// number has meaning only within its own enum. Members run 0 to 29 in order and
                /// MAX is 30.
                /// </summary>
                DB_SUBSCRIBE_EVENT = 0,
                DB_GET_CONFIG_REQ = 1,
                OFF_HOOK_REQ = 2,
                OFF_HOOK_CONF = 3,
                ON_HOOK_REQ = 4,
                ON_HOOK_CONF = 5,
                RING_ON_IND = 6,
                RING_OFF_IND = 7,
                CURRENT_ON_IND = 8,
                CURRENT_OFF_IND = 9,
                REVERSE_ON_IND = 10,
                REVERSE_OFF_IND = 11,
                OVERLOAD_IND = 12,
                TARIF_PULSE_IND = 13,
                PULSE_NUM_REQ = 14,
                PULSE_NUM_CONF = 15,
                FLASH_REQ = 16,
                FLASH_CONF = 17,
                TIMER_CURRENT = 18,
                TIMER_RING_PATTERN = 19,
                TIMER_CLIP_RECEIVE = 20,
                TIMER_WAIT_POLARITY = 21,
                TIMER_REJECT_OFF_HOOK = 22,
                TIMER_WAIT_DIAL_TONE = 23,
                TIMER_DIAL_TO_CONNECT = 24,
                TIMER_TEST_OFF_HOOK = 25,
                TIMER_TEST_ON_HOOK = 26,
                TIMER_RETRIEVE_CHAN = 27,
                DB_COLL_NOTIFY_REQ = 28,
                DB_COLL_NOTIFY_CONF = 29,
                MAX
        }

        #region AOC

        // KER_MESS_ENUM_AOC

        public enum KER_MESS_ENUM_AOC
        {
                /// <summary>
                /// Runs 0 to 58 with no gaps, so MAX is 59; the AOC_ prefix is part of each name
                /// and so appears in ToString output.
                /// </summary>
                AOC_TID_CREATED_IND = 0,
                AOC_TID_CREATED_RESP = 1,
                AOC_TID_RELEASED_IND = 2,
                AOC_INCOMING_DESTINATION_CREATED_IND = 3,
                AOC_OUTGOING_DESTINATION_CREATED_IND = 4,
                AOC_OUTGOING_DESTINATION_FORWARDED_IND = 5,
                AOC_INFO_IND = 6,
                AOC_ACTIVE_INFO_IND = 7,
                AOC_DESTINATION_ACTIVATED_IND = 8,
                AOC_DESTINATION_CLEARED_IND = 9,
                AOC_DESTINATION_ALERTING_IND = 10,
                AOC_TRANSACTION_JOIN_IND = 11,
                AOC_NOTIFY_IND = 12,
                AOC_GET_LAST_REFERENCES_REQ = 13,
                AOC_GET_LAST_REFERENCES_CONF = 14,
                AOC_SAVE_RECORD_REQ = 15,
                AOC_DEBUG_SHOW_STATS_REQ = 16,
                AOC_USERS_SELECT_FOR_UPDATE_REQ = 17,
                AOC_GET_USER_HISTORY_REQ = 18,
                AOC_GET_USER_HISTORY_CONF = 19,
                AOC_DEL_USER_HISTORY_REQ = 20,
                AOC_DEL_USER_HISTORY_CONF = 21,
                AOC_GET_USER_HISTORY_COUNTS_REQ = 22,
                AOC_GET_USER_HISTORY_COUNTS_CONF = 23,
                AOC_GET_RECORD_REQ = 24,
                AOC_GET_RECORD_CONF = 25,
                AOC_MESSAGE_REQ = 26,
                AOC_REGISTER_MISSED_NOTIFY_REQ = 27,
                AOC_UNREGISTER_MISSED_NOTIFY_REQ = 28,
                AOC_MISSED_IND = 29,
                AOC_TARIF_IS_PORT_COUNTED_REQ = 30,
                AOC_TARIF_IS_PORT_COUNTED_CONF = 31,
                AOC_TARIF_IS_USER_COUNTED_REQ = 32,
                AOC_TARIF_IS_USER_COUNTED_CONF = 33,
                AOC_TARIF_CALL_END_IND = 34,
                AOC_TARIF_SMS_SENT_IND = 35,
                AOC_TARIF_PSEUDO_IMPULS_IND = 36,
                AOC_TARIF_LIMIT_EXCEEDED_SEC_IND = 37,
                AOC_TARIF_LIMIT_EXCEEDED_SMS_IND = 38,
                AOC_TARIF_LIMIT_EXCEEDED_PRICE_IND = 39,
                AOC_TARIF_LIMIT_RELOADED_SEC_IND = 40,
                AOC_TARIF_LIMIT_RELOADED_SMS_IND = 41,
                AOC_TARIF_LIMIT_RELOADED_PRICE_IND = 42,
                AOC_TARIF_CREDIT_ALARM_IND = 43,
                AOC_TARIF_LIMIT_SEC_MON_CHANGED_IND = 44,
                AOC_TARIF_LIMIT_PRICE_MON_CHANGED_IND = 45,
                AOC_TARIF_LIMIT_SMS_MON_CHANGED_IND = 46,
                AOC_TARIF_RELOAD_MONTH_DAY_CHANGED_IND = 47,
                AOC_TARIF_CREDIT_TABLE_CHANGED_IND = 48,
                AOC_TERMINATE_REQ = 49,
                AOC_CREDIT_INFO_REQ = 50,
                AOC_CREDIT_INFO_CONF = 51,
                AOC_AOC_NB_READY_IND = 52,
                AOC_COLL_NB_READY_IND = 53,
                AOC_CREDIT_FEATURE_IND = 54,
                AOC_SMS_CREDIT_FEATURE_IND = 55,
                AOC_DB_READY_IND = 56,
                AOC_TARIFFICATION_IMPULS_IND = 57,
                AOC_TARIFFICATION_TID_RELEASED_IND = 58,
                MAX
        }

        #endregion

        // KER_E_MSGB_DATA_TRACE_LAYER_ID
        public enum KER_E_MSGB_DATA_TRACE_LAYER_ID
        {
                /// <summary>
                /// Ordinals 0 to 3 with MAX 4.
                /// </summary>
                SOCK = 0,
                NN_RES = 1,
                MSGB_CORE = 2,
                TXT_CORE = 3,
                MAX
        }

        // HTTP_E 
        public enum HTTP_E_CONTAINER
        {
                /// <summary>
                /// The names match, in the same order, the HTTP_E_ enums that follow, from
                /// HTTP_E_PROTOCOL to HTTP_E_URI_SCHEME; MAX is 6.
                /// </summary>
                PROTOCOL = 0,
                METHOD = 1,
                HEADER_FIELD = 2,
                STATUS = 3,
                MIME_TYPE = 4,
                URI_SCHEME = 5,
                MAX
        };

        // HTTP_E_PROTOCOL

        public enum HTTP_E_PROTOCOL
        {
                /// <summary>
                /// ICECAST is 3 and RTSP 2 despite the line order. MAX is written out as 4; left
                /// implicit it would follow RTSP and become 3, the same value as ICECAST.
                /// </summary>
                HTTP = 0,
                SIP = 1,
                ICECAST = 3,
                RTSP = 2,
                MAX = 4
        };

        // HTTP_E_METHOD

        public enum HTTP_E_METHOD
        {
                /// <summary>
                /// Methods take 0 to 7 and MAX is 8.
                /// </summary>
                OPTIONS = 0,
                GET = 1,
                HEAD = 2,
                POST = 3,
                PUT = 4,
                DELETE = 5,
                TRACE = 6,
                CONNECT = 7,
                MAX
        };
 
        // HTTP_E_HEADER_FIELD

        public enum HTTP_E_HEADER_FIELD
        {
                /// <summary>
                /// Ordinals 0 to 46 in alphabetical order of the names; the numbers are positions,
                /// not header text, and MAX is 47.
                /// </summary>
                ACCEPT = 0,
                ACCEPT_CHARSET = 1,
                ACCEPT_ENCODING = 2,
                ACCEPT_LANGUAGE = 3,
                ACCEPT_RANGES = 4,
                AGE = 5,
                ALLOW = 6,
                AUTHORIZATION = 7,
                CACHE_CONTROL = 8,
                CONNECTION = 9,
                CONTENT_ENCODING = 10,
                CONTENT_LANGUAGE = 11,
                CONTENT_LENGTH = 12,
                CONTENT_LOCATION = 13,
                CONTENT_MD5 = 14,
                CONTENT_RANGE = 15,
                CONTENT_TYPE = 16,
                DATE = 17,
                ETAG = 18,
                EXPECT = 19,
                EXPIRES = 20,
                FROM = 21,
                HOST = 22,
                IF_MATCH = 23,
                IF_MODIFIED_SINCE = 24,
                IF_NONE_MATCH = 25,
                IF_RANGE = 26,
                IF_UNMODIFIED_SINCE = 27,
                LAST_MODIFIED = 28,
                LOCATION = 29,
                MAX_FORWARDS = 30,
                PRAGMA = 31,
                PROXY_AUTHENTICATE = 32,
                PROXY_AUTHORIZATION = 33,
                RANGE = 34,
                REFERER = 35,
                RETRY_AFTER = 36,
                SERVER = 37,
                TE = 38,
                TRAILER = 39,
                TRANSFER_ENCODING = 40,
                UPGRADE = 41,
                USER_AGENT = 42,
                VARY = 43,
                VIA = 44,
                WARNING = 45,
                WWW_AUTHENTICATE = 46,
                MAX
        };

        // HTTP_E_STATUS

        public enum HTTP_E_STATUS
        {
                /// <summary>
                /// Ordinals rather than status codes: OK is 2, not 200, and NOT_FOUND is 20, not
                /// 404, so the number sent in a status line cannot be cast straight to this type.
                /// MAX is 39.
                /// </summary>
                CONTINUE = 0,
                SWITCHING_PROTOCOLS = 1,
                OK = 2,
                CREATED = 3,
                ACCEPTED = 4,
                NON_AUTHORITATIVE_INFORMATION = 5,
                NO_CONTENT = 6,
                RESET_CONTENT = 7,
                PARTIAL_CONTENT = 8,
                MULTIPLE_CHOICES = 9,
                MOVED_PERMANENTLY = 10,
                MOVED_TEMPORARILY = 11,
                SEE_OTHER = 12,
                NOT_MODIFIED = 13,
                USE_PROXY = 14,
                TEMPORARY_REDIRECT = 15,
                BAD_REQUEST = 16,
                UNAUTHORIZED = 17,
                PAYMENT_REQUIRED = 18,
                FORBIDDEN = 19,
                NOT_FOUND = 20,
                METHOD_NOT_ALLOWED = 21,
                NOT_ACCEPTABLE = 22,
                PROXY_AUTHENTICATION_REQUIRED = 23,
                REQUEST_TIME_OUT = 24,
                GONE = 25,
                LENGTH_REQUIRED = 26,
                PRECONDITION_FAILED = 27,
                REQUEST_ENTITY_TOO_LARGE = 28,
                REQUEST_URI_TOO_LARGE = 29,
                UNSUPPORTED_MEDIA_TYPE = 30,
                REQUESTED_RANGE_NOT_SATISFIABLE = 31,
                EXPECTATION_FAILED = 32,
                INTERNAL_SERVER_ERROR = 33,
                NOT_IMPLEMENTED = 34,
                BAD_GATEWAY = 35,
                SERVICE_UNAVAILABLE = 36,
                GATEWAY_TIME_OUT = 37,
                RTSP_VERSION_NOT_SUPPORTED = 38,
                MAX
        };

        // HTTP_E_MIME_MEDIA_TYPE

        public enum HTTP_E_MIME_TYPE
        {
                /// <summary>
                /// UNKNOWN is 0, so a zero value reads as UNKNOWN; the types run 1 to 27 and MAX is
                /// 28.
                /// </summary>
                UNKNOWN = 0,
                TEXT_PLAIN = 1,
                TEXT_HTML = 2,
                AUDIO_AAC = 3,
                AUDIO_AACP = 4,
                AUDIO_3GPP = 5,
                AUDIO_3GPP2 = 6,
                AUDIO_MPEG = 7,
                AUDIO_MPEGURL = 8,
                AUDIO_MP4 = 9,
                AUDIO_X_MPEGURL = 10,
                AUDIO_X_SCPLS = 11,
                AUDIO_X_MS_WMA = 12,
                AUDIO_X_MS_VOSK = 13,
                AUDIO_X_MS_WMV = 14,
                VIDEO_X_MS_ASF = 15,
                VIDEO_X_MS_WVX = 16,
                VIDEO_X_MS_WM = 17,
                VIDEO_X_MS_WMX = 18,
                APPLICATION_SDP = 19,
                APPLICATION_SIMPLE_MESSAGE_SUMMARY = 20,
                APPLICATION_DIALOG_INFO_XML = 21,
                APPLICATION_DTMF = 22,
                APPLICATION_DTMF_RELAY = 23,
                APPLICATION_BROADSOFT = 24,
                APPLICATION_PLS_XML = 25,
                APPLICATION_FORCE_DOWNLOAD = 26,
                APPLICATION_OCTET_STREAM = 27,
                MAX
        };

        // HTTP_E_URI_SCHEME

        public enum HTTP_E_URI_SCHEME
        {
                /// <summary>
                /// UNKNOWN is 0 as in HTTP_E_MIME_TYPE; MAX is 4.
                /// </summary>
                UNKNOWN = 0,
                HTTP = 1,
                RTSP = 2,
                MMS = 3,
                MAX
        }

        // HTTP_E_MSG_TYPE

        public enum HTTP_E_MSG_TYPE
        {
                /// <summary>
                /// Two members, so MAX is 2.
                /// </summary>
                REQUEST = 0,
                RESPONSE = 1,
                MAX
        }

        // HTTP_E_PARSER_RESULT

        public enum HTTP_E_PARSER_RESULT
        {
                /// <summary>
                /// OK is 0 and every other member takes 1 to 18, so v != OK holds for each of them;
                /// MAX is 19.
                /// </summary>
                OK = 0,
                AWAITING_COMPLETATION = 1,
                INCOMPLETE_MSG = 2,
                INVALID_MSG = 3,
                INVALID_MSG_LENGTH = 4,
                INVALID_HEADER = 5,
                INVALID_HEADER_VERSION = 6,
                INVALID_HEADER_FIELD = 7,
                INVALID_HEADER_FIELD_VALUE = 8,
                INVALID_DIGIT = 9,
                INVALID_CONTENT_LENGTH = 10,
                INVALID_CHUNK_SIZE = 11,
                UNEXPECTED_CHAR = 12,
                UNKNOWN_PROTOCOL = 13,
                UNKNOWN_METHOD = 14,
                UNKNOWN_STATUS_CODE = 15,
                DIGIT_OUT_OF_RANGE = 16,
                MISSING_WHITE_SPACE = 17,
                EMPTY_DIGIT = 18,
                MAX
        };

#pragma warning restore 1591
}
