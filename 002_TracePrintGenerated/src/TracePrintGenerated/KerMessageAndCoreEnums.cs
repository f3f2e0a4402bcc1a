/*
 * Declares the numeric codes for message families, state machines, result and error codes, and
 * feature identifiers as C# enums, plus several bit-flag sets. The file holds no methods or shared
 * state, so the integer values are the whole contract: any integer cast to one of these types
 * decodes through exactly these numbers. In every non-flag enum, MAX sits one past the highest
 * real code, whatever its position in the declaration. Renumbering, inserting or reordering an
 * implicitly numbered member changes what an existing integer decodes to.
 */
namespace TracePrintGenerated
{
   #region Enums

   /// <summary>
   /// Members are listed out of numeric order, but each has an explicit initializer, so the order
   /// of declaration does not affect the values. The codes run from LOGIN_IND 0 to RAW_ACCESS_CONF
   /// 6, which makes MAX equal to 7. The name DATA_IND also appears in other enums with different
   /// numbers: 3 in KER_MESS_ENUM_TFTP and 7 in KER_MESS_ENUM_UARTIE.
   /// </summary>
   public enum KER_MESS_ENUM_SURF
   {
       RAW_ACCESS_CONF = 6, // 6             
       RAW_ACCESS_REQ = 5, // 5
       DATA_REQ = 3, // 3              
       LOGOUT_IND = 2, // 2
       LOGIN_RESP = 1, // 1         
       LOGIN_IND = 0, // 0
       DATA_IND = 4, // 4
       MAX = 7, // 7
   }
   /// <summary>
   /// These members have no initializers, so each value comes from its position: LOOP_TIMER is 0
   /// and MAX is 1. Inserting a member before MAX would move MAX to 2 while the trailing comments
   /// stayed the same.
   /// </summary>
   public enum KER_MESS_ENUM_SURFI
   {
       LOOP_TIMER, // 0
       MAX, // 1
   }
   /// <summary>
   /// The CONF_BRIDGE_* names also appear in KER_MESS_ENUM_SW_PROVIDER with other numbers. A plain
   /// cast between the two enums therefore changes the meaning. For example, CONF_BRIDGE_ALLOC_REQ
   /// is 23 here, and casting 23 to KER_MESS_ENUM_SW_PROVIDER yields TDM_UPSTREAM_STATE_CONF.
   /// </summary>
   public enum KER_MESS_ENUM_SW
   {
       CONF_BRIDGE_FREE_CONF = 28, // 28
       CONF_BRIDGE_FREE_REQ = 27, // 27
       CONF_BRIDGE_REARRANGE_CONF = 26, // 26     
       CONF_BRIDGE_REARRANGE_REQ = 25, // 25   
       CONF_BRIDGE_ALLOC_CONF = 24, // 24     
       CONF_BRIDGE_ALLOC_REQ = 23, // 23   
       CHANNEL_BRIDGE_FREE_CONF = 22, // 22
       CHANNEL_BRIDGE_FREE_REQ = 21,  // 21   
       CHANNEL_BRIDGE_ALLOC_CONF = 20, // 20     
       CHANNEL_BRIDGE_ALLOC_REQ = 19, // 19   
       CHANNEL_CONTROL_IND = 18,  // 18     
       PEER_CHANNEL_ERROR_IND = 17, // 17   
       PEER_CHANNEL_CHANGED_IND = 16, // 16    
       FREE_SUSPENDED_CHANNEL_CONF = 15, // 15
       FREE_SUSPENDED_CHANNEL_REQ = 14, // 14
       RESUME_CHANNEL_CONF = 13, // 13
       RESUME_CHANNEL_REQ = 12, // 12
       SUSPEND_CHANNEL_CONF = 11, // 11
       SUSPEND_CHANNEL_REQ = 10, // 10
       GET_CHANNEL_INFO_CONF = 9, // 9
       GET_CHANNEL_INFO_REQ = 8, // 8
       CHECK_CHANNEL_CONF = 7, // 7
       CHECK_CHANNEL_REQ = 6, // 6
       FREE_CHANNEL_CONF = 5, // 5
       FREE_CHANNEL_REQ = 4, // 4
       REALLOC_CHANNEL_CONF = 3, // 3
       REALLOC_CHANNEL_REQ = 2, // 2
       ALLOC_CHANNEL_CONF = 1, // 1
       ALLOC_CHANNEL_REQ = 0, // 0
       MAX = 29, // 29
   }
   /// <summary>
   /// The codes 0 to 16 are contiguous, so MAX 17 also equals the number of real codes.
   /// </summary>
   public enum KER_MESS_ENUM_SW_CONTROL
   {
       MONITOR_CHAN_ERROR_IND = 16, // 16
       MONITOR_CHAN_CHANGE_REQ = 15, // 15
       MONITOR_CHAN_OFF_REQ = 14, // 14
       MONITOR_CHAN_ON_REQ = 13, // 13
       SEND_DTMF_CONF = 12, // 12
       SEND_DTMF_REQ = 11, // 11
       UPDATE_PROGRESS_INFO_REQ = 10, // 10
       DISCONNECT_PROGRESS_INFO_REQ = 9, // 9
       DISCONNECT_PROGRESS_INFO_IND = 8, // 8
       CONNECT_PROGRESS_INFO_REQ = 7, // 7
       UNMUTE_CHAN_CONF = 6, // 6
       UNMUTE_CHAN_REQ = 5, // 5
       MUTE_CHAN_CONF = 4, // 4
       MUTE_CHAN_REQ = 3, // 3
       DISCONNECT_CHAN_REQ = 2, // 2
       RECONNECT_CHAN_REQ = 1, // 1
       CONNECT_CHAN_REQ = 0, // 0
       MAX = 17, // 17
   }
   public enum KER_MESS_ENUM_SW_INTERNAL
   {
       DTMF_SENDER_TIMEOUT = 8, // 8
       TRANSCODER_CONECTED = 7, // 7
       MONITOR_DOWNSTREAM_STATE = 6, // 6
       CHANNEL_SESSION_STATE = 5, // 5
       PROGRESS_ERROR = 4, // 4
       PROGRESS_TIMER = 3, // 3
       CHANNEL_CONFORM_CONF = 2, // 2
       CHANNEL_DOWNSTREAM_STATE = 1, // 1
       CHANNEL_UPSTREAM_STATE = 0, // 0
       MAX = 9, // 9
   }
   /// <summary>
   /// This enum has 76 contiguous codes, from PORT_REGISTER_REQ 0 to DB_MONITOR_PROGRESS_PARSE_CONF
   /// 75, which puts MAX at 76. A new code added at the top needs MAX raised with it to keep MAX
   /// one past the highest value.
   /// </summary>
   public enum KER_MESS_ENUM_SW_PROVIDER
   {
       DB_MONITOR_PROGRESS_PARSE_CONF = 75, // 75
       DB_MONITOR_PROGRESS_PARSE_REQ = 74, // 74
       DB_MONITOR_RECORD_RELEASE_IND = 73, // 73
       DB_MONITOR_CREATE_RECORD_CONF = 72, // 72
       DB_MONITOR_CREATE_RECORD_REQ = 71, // 71
       DB_AUDIO_PROGRESS_PARSE_CONF = 70, // 70
       DB_AUDIO_PROGRESS_PARSE_REQ = 69, // 69
       DB_PLAYER_PROGRESS_PARSE_CONF = 68, // 68
       DB_PLAYER_PROGRESS_PARSE_REQ = 67, // 67
       DB_PROGRESS_PARSE_CONF = 66, // 66
       DB_PROGRESS_PARSE_REQ = 65, // 65
       DB_UPDATE_LOG_STORAGE_IND = 64, // 64 
       DB_UPDATE_LICENCE_IND = 63, // 63
       DB_UPDATE_LICENCE_REQ = 62, // 62
       DB_UPDATE_RTP_INTERFACE_IND = 61, // 61
       DB_UPDATE_RTP_CODEC_IND = 60, // 60
       DB_UPDATE_RTP_PORT_IND = 59, // 59
       DB_UPDATE_RESOURCE_IND = 58, // 58
       DB_UPDATE_PORT_IND = 57, // 57
       DB_UPDATE_TONE_IND = 56, // 56
       DB_UPDATE_PROGRESS_CMD_IND = 55, // 55
       DB_UPDATE_GLOBALS_IND = 54, // 54
       DB_SUBSCRIBE_REQ = 53, // 53
       RTP_SESSION_CONTROL_IND = 52, // 52
       RTP_SESSION_DISCONNECT_CONF = 51, // 51
       RTP_SESSION_DISCONNECT_REQ = 50, // 50
       RTP_SESSION_CONNECT_CONF = 49, // 49
       RTP_SESSION_CONNECT_REQ = 48, // 48
       RTP_SESSION_CLOSE_CONF = 47, // 47
       RTP_SESSION_CLOSE_REQ = 46, // 46
       RTP_SESSION_OPEN_CONF = 45, // 45
       RTP_SESSION_OPEN_REQ = 44, // 44
       CONF_SUBSCRIBER_MUTE_CONF = 43, // 43
       CONF_SUBSCRIBER_MUTE_REQ = 42, // 42
       CONF_SUBSCRIBER_MIGRATE_CONF = 41, // 41
       CONF_SUBSCRIBER_MIGRATE_REQ = 40, // 40
       CONF_SUBSCRIBER_REMOVE_CONF = 39, // 39
       CONF_SUBSCRIBER_REMOVE_REQ = 38, // 38
       CONF_SUBSCRIBER_INSERT_CONF = 37, // 37
       CONF_SUBSCRIBER_INSERT_REQ = 36, // 36
       CONF_BRIDGE_FREE_CONF = 35, // 35
       CONF_BRIDGE_FREE_REQ = 34, // 34
       CONF_BRIDGE_ALLOC_CONF = 33, // 33
       CONF_BRIDGE_ALLOC_REQ = 32, // 32
       TONE_UPDATE_PATTERN_CONF = 31, // 31
       TONE_UPDATE_PATTERN_REQ = 30, // 30
       TONE_DETACH_IND = 29, // 29
       TONE_DETACH_CONF = 28, // 28
       TONE_DETACH_REQ = 27, // 27
       TONE_ATTACH_CONF = 26, // 26
       TONE_ATTACH_PATTERN_REQ = 25, // 25
       TONE_ATTACH_REQ = 24, // 24
       TDM_UPSTREAM_STATE_CONF = 23, // 23
       TDM_UPSTREAM_STATE_REQ = 22, // 22
       TDM_CONNECT_CONF = 21, // 21
       TDM_CONNECT_REQ = 20, // 20
       TDM_ATTACH_CONF = 19, // 19
       TDM_ATTACH_REQ = 18, // 18
       TDM_TRISTATE_CONF = 17, // 17
       TDM_TRISTATE_REQ = 16, // 16
       TDM_MESSAGE_CONF = 15, // 15
       TDM_MESSAGE_REQ = 14, // 14
       RESOURCE_UPDATE_REQ = 13, // 13    
       RESOURCE_RELEASE_CONF = 12, // 12    
       RESOURCE_RELEASE_REQ = 11, // 11
       RESOURCE_REGISTER_CONF = 10, // 10   
       RESOURCE_REGISTER_REQ = 9, // 9
       PORT_CHANNEL_INFO_IND = 8, // 8 
       PORT_IP_ADDR_IND = 7, // 7
       PORT_AUTHORIZATION_CONF = 6, // 6 
       PORT_AUTHORIZATION_REQ = 5, // 5
       PORT_UPDATE_REQ = 4, // 4
       PORT_RELEASE_CONF = 3, // 3
       PORT_RELEASE_REQ = 2, // 2
       PORT_REGISTER_CONF = 1, // 1
       PORT_REGISTER_REQ = 0, // 0
       MAX = 76, // 76
   }
   /// <summary>
   /// This enum has a single placeholder member at 0, so an integer of 0 decodes to
   /// KER_MESS_ENUM_SYSTEM_EMPTY and 1 decodes to MAX.
   /// </summary>
   public enum KER_MESS_ENUM_SYSTEM
   {
       KER_MESS_ENUM_SYSTEM_EMPTY, // 0
       MAX, // 1
   }
   /// <summary>
   /// MAX is declared first but still takes its explicit value 4. The real codes are ALARM_EXPIRED
   /// 0 through DO_NOW 3.
   /// </summary>
   public enum KER_MESS_ENUM_SYSTEM_DB_SCHED_RESET
   {
       MAX = 4, // 4
       DO_NOW = 3, // 3
       RESET_REQUEST = 2, // 2
       OWNER_SET_HANDLER = 1, // 1
       ALARM_EXPIRED = 0, // 0
   }
   public enum KER_MESS_ENUM_SYSTEM_DB_TIME
   {
       MAX = 5, // 5
       SET_CURRENT_REQ = 4, // 4
       GET_CURRENT_CONF = 3, // 3
       GET_CURRENT_REQ = 2, // 2
       GET_TZ_LIST_CONF = 1, // 1
       GET_TZ_LIST_REQ = 0, // 0
   }
   public enum KER_MESS_ENUM_SYSTEM_DB_TRACE
   {
       MAX = 1, // 1
       DB_SUBSCRIBE_EVENT = 0, // 0
   }
   /// <summary>
   /// MAX 2 sits between the two real codes. READ_REQ 0 and READ_CONF 1 still fill the whole range
   /// below it.
   /// </summary>
   public enum KER_MESS_ENUM_TAG_READER
   {
       READ_REQ = 0, // 0
       MAX = 2, // 2
       READ_CONF = 1, // 1
   }
   /// <summary>
   /// The codes 0 to 5 are scattered through the declaration. Together they fill the range below
   /// MAX 6 with no gaps.
   /// </summary>
   public enum KER_MESS_ENUM_TFTP
   {
       CLOSE_REQ = 2, // 2    
       ITF_CHANGED_IND = 5, // 5       
       DATA_RESP = 4, // 4       
       DATA_IND = 3, // 3       
       MAX = 6, // 6    
       OPEN_CONF = 1, // 1        
       OPEN_REQ = 0, // 0
   }
   public enum KER_MESS_ENUM_TFTPC
   {
       TRANS_END_IND = 1, // 1       
       DATA_REQ = 0, // 0       
       MAX = 2, // 2 
   }
   /// <summary>
   /// Both private enums use implicit numbering, so ACK_TIMEOUT and MESSI_RESEND are 0 only because
   /// each is declared first.
   /// </summary>
   public enum KER_MESS_ENUM_TFTPC_PRIVATE
   {
       ACK_TIMEOUT, // 0       
       MAX, // 1 
   }
   public enum KER_MESS_ENUM_TFTP_PRIVATE
   {
       MESSI_RESEND, // 0       
       MAX, // 1
   }
   /// <summary>
   /// The twelve codes from OPEN_REQ 0 to ERROR_IND 11 are spread across the declaration. MAX 12 is
   /// placed among them and still sits one past the highest code.
   /// </summary>
   public enum KER_MESS_ENUM_UARTIE
   {
       ERROR_IND = 11, // 11    
       DATA_REQ = 2, // 2    
       CLOSE_REQ = 1, // 1    
       DATA_ENABLE_TX_IND = 10, // 10    
       DATA_DISABLE_TX_IND = 9, // 9
       DATA_CONF = 8, // 8    
       DATA_IND = 7, // 7    
       DATA_ENABLE_RX_REQ = 4, // 4    
       DATA_DISABLE_RX_REQ = 3, // 3
       MAX = 12, // 12    
       CLOSE_CONF = 6, // 6        
       OPEN_CONF = 5, // 5        
       OPEN_REQ = 0, // 0
   }
   public enum KER_MESS_ENUM_VIP
   {
       MAX = 1, // 1
       KER_MESS_ENUM_VIP_EMPTY = 0, // 0
   }
   /// <summary>
   /// The codes 0 to 5 are listed from highest to lowest, and MAX 6 is one past
   /// TAPI_ACTIVATE_DELAY.
   /// </summary>
   public enum KER_MESS_ENUM_WIN32TAPI
   {
       MAX = 6, // 6 
       TAPI_ACTIVATE_DELAY = 5, // 5 
       WORKER_STOP = 4, // 4 
       WORKER_START = 3, // 3 
       TAPI_LINE_MESS = 2, // 2 
       GET_DEVICE_ID_CONF = 1, // 1 
       GET_DEVICE_ID_REQ = 0, // 0 
   }
   public enum KER_MESS_ENUM_WRAPPER_VER_PIPE
   {
       KER_MESS_ENUM_WRAPPER_VER_PIPE_EMPTY, // 0
       MAX, // 1
   }
   /// <summary>
   /// The codes T1_EXPIRY 0 through ACKNOWLEDGE_PENDING 3 are contiguous, so MAX is 4.
   /// </summary>
   public enum KER_MESS_ENUM_X75SLP
   {
       MAX = 4, // 4
       ACKNOWLEDGE_PENDING = 3, // 3
       RELEASE_REQ = 2, // 2
       T3_EXPIRY = 1, // 1
       T1_EXPIRY = 0, // 0
   }
   /// <summary>
   /// Each member is a distinct power of two, so members combine with bitwise OR without overlap.
   /// For example, LOCKED | DATA_POLLED is 3, and all eleven bits together give 2047. No member is
   /// 0, so an empty set has no name and ToString returns "0".
   /// </summary>
   [System.FlagsAttribute]
   public enum KER_MSGB_CHAN_CODE_CFG_FLAGS
   {
       TRACE_RX_VIEW_HEAD = 1024, // 0x00000400
       TIMED_PEER_NO_RX_TEST = 512, // 0x00000200
       TRACE_RX_IE = 256, // 0x00000100
       TRACE_RX_TO_OWNER = 128, // 0x00000080
       THREAD_TYPE_ENUM_ONLY = 64, // 0x00000040
       THREAD_TYPE_ENABLE = 32, // 0x00000020
       THREAD_REMOTE_ENABLE = 16, // 0x00000010
       AUTH_OWN_OWNER = 8, // 0x00000008
       AUTH_OWN_HOST = 4, // 0x00000004
       DATA_POLLED = 2, // 0x00000002
       LOCKED = 1, // 0x00000001
   }
   /// <summary>
   /// The ten bits run from NOT_TIMED 1 to FW_CHECK_NEW 512, so the full mask is 1023. FW_RX is bit
   /// 256 here but 4 in KER_MSGB_CHAN_TXT_FLAGS and 8 in KER_MSGB_CHAN_UNLOCKED_FLAGS. Moving a
   /// flag between these sets therefore needs a per-name mapping, not a cast.
   /// </summary>
   [System.FlagsAttribute]
   public enum KER_MSGB_CHAN_DB_CFG_FLAGS
   {
       FW_CHECK_NEW = 512, // 0x00000200
       FW_RX = 256, // 0x00000100
       FW_TX = 128, // 0x00000080
       TRACE_RX_FLUSH_VIEWED = 64, // 0x00000040
       TRACE_RX_FROM_END = 32, // 0x00000020
       TRACE_RX_ENABLE = 16, // 0x00000010
       TRACE_TX_FLUSH_VIEWED = 8, // 0x00000008
       TRACE_TX_ENABLE = 4, // 0x00000004
       AUTH_PEER_REQ = 2, // 0x00000002
       NOT_TIMED = 1, // 0x00000001
   }
   /// <summary>
   /// TRACE_RECORD 2 is declared after MAX, but it still falls inside the 0 to 13 range below MAX
   /// 14.
   /// </summary>
   public enum KER_MSGB_CHAN_E_MESS
   {
       TRACE_REMOTE_CORES_CONF = 13, // 13
       TRACE_REMOTE_CORES_REQ = 12, // 12
       SET_DB_RAW_WRITE_ENABLE_CONF = 11, // 11
       SET_DB_RAW_WRITE_ENABLE_REQ = 10, // 10
       GET_CORE_ACCESS_RIGHTS_CONF = 9, // 9
       GET_CORE_ACCESS_RIGHTS_REQ = 8, // 8
       EMPTY_MESS_CONF = 7, // 7
       EMPTY_MESS_REQ = 6, // 6
       SHARED_MEM_FREE = 5, // 5
       SHARED_MEM_ALLOC = 4, // 4
       POLL = 3, // 3
       CLOSE_ENABLE = 1, // 1
       CONNECT_RESULT = 0, // 0
       MAX = 14, // 14
       TRACE_RECORD = 2, // 2
   }
   /// <summary>
   /// Because OK is 0, default(KER_MSGB_CHAN_E_RESULT_CODE) and any uninitialised field of this
   /// type read as OK.
   /// </summary>
   public enum KER_MSGB_CHAN_E_RESULT_CODE
   {
       DENIED = 3, // 3
       UNKNOWN_USER = 2, // 2
       MECH_ERROR = 1, // 1
       OK = 0, // 0
       MAX = 4, // 4
   }
   /// <summary>
   /// The three bits combine to at most 7. For example, POLL_SEND | ACTIVITY is 5.
   /// </summary>
   [System.FlagsAttribute]
   public enum KER_MSGB_CHAN_LOCKED_FLAGS
   {
       ACTIVITY = 4, // 0x00000004
       POLL_REC = 2, // 0x00000002
       POLL_SEND = 1, // 0x00000001
   }
   [System.FlagsAttribute]
   public enum KER_MSGB_CHAN_TXT_FLAGS
   {
       FW_CHECK_NEW = 8, // 0x00000008
       FW_RX = 4, // 0x00000004
       FW_TX = 2, // 0x00000002
       AUTH_PEER_REQ = 1, // 0x00000001
   }
   /// <summary>
   /// Five bits, from PEER_CONNECTED 1 to FW_CHECK_NEW 16, give a full mask of 31.
   /// </summary>
   [System.FlagsAttribute]
   public enum KER_MSGB_CHAN_UNLOCKED_FLAGS
   {
       FW_CHECK_NEW = 16, // 0x00000010
       FW_RX = 8, // 0x00000008
       TRACE_TX_ENABLE = 4, // 0x00000004
       CONNECT_RESULT_SEND = 2, // 0x00000002
       PEER_CONNECTED = 1, // 0x00000001
   }
   /// <summary>
   /// DELETED is -1, below IDLE 0, so MAX 8 counts only the states 0 to 7. An array sized by MAX
   /// and indexed by state value has no slot for DELETED. A default-initialised value reads as
   /// IDLE.
   /// </summary>
   public enum KER_MSGB_CORE_E_AUTH_CLN_STATE
   {
       READY = 7,
       MAX = 8,
       WAIT_RESULT = 6,
       INITIALIZE_CONTEXT = 5,
       ACQUIRE_CREDENTIALS = 4,
       WAIT_IDENTITY = 3,
       HOST_CHECKED = 2,
       ACQUIRE_HOST_CREDENTIALS = 1,
       IDLE = 0,
       DELETED = -1,
   }
   /// <summary>
   /// The same layout is used here: DELETED is -1, the live states run from IDLE 0 to READY 9, and
   /// MAX 10 excludes DELETED.
   /// </summary>
   public enum KER_MSGB_CORE_E_AUTH_SRV_STATE
   {
       READY = 9,
       MAX = 10,
       GET_ACCESS_RIGHTS = 8,
       INVALID_AUTH_TOUT_CHALLENGE = 7,
       INVALID_AUTH_TOUT = 6,
       CHECK_RESP = 5,
       WAIT_RESP = 4,
       GENERATE_CHALENGE = 3,
       CREDENTIALS_IDLE = 2,
       ACQUIRE_CREDENTIALS = 1,
       IDLE = 0,
       DELETED = -1,
   }
   public enum KER_MSGB_CORE_E_CHAN_DESC_TYPE
   {
       SECCLN = 2,
       SECSRV = 1,
       ANY = 0,
       MAX = 3,
   }
   /// <summary>
   /// States run from IDLE 0 to IN_BINARY 10, with DELETED at -1 outside the range counted by MAX
   /// 11.
   /// </summary>
   public enum KER_MSGB_CORE_E_CHAN_TXT_STATE
   {
       MAX = 11, // 11
       IN_BINARY = 10, // 10
       PENDING_BINARY = 9, // 9
       ERROR = 8, // 8
       AUTHENTICATED = 7, // 7
       FILE_RX = 6, // 6
       FILE_TX = 5, // 5
       TXT_CMD = 4, // 4
       WAIT_INIT_STRING_ACK_ERROR = 3, // 3
       WAIT_INIT_STRING_ACK_OK = 2, // 2
       WAIT_INIT_STRING = 1, // 1
       IDLE = 0, // 0
       DELETED = -1, // -1

   }
   /// <summary>
   /// OK is 0 and is the default. The nonzero codes are HEAD_VERSION 1 through DISCONNECT 8, listed
   /// out of order, with MAX at 9.
   /// </summary>
   public enum KER_MSGB_CORE_E_ERRORS
   {
       LOGIN_DENIED = 4,
       YET_BRIDGED = 3,
       FW_VERSION = 2,
       HEAD_VERSION = 1,
       OK = 0,
       MAX = 9,
       DISCONNECT = 8,
       CONNECTING = 7,
       DATA_STREAM = 6,
       ACCESS_DENIED = 5,
   }
   /// <summary>
   /// The states from IDLE 0 to WAIT_CLOSE 8 are contiguous, and DELETED -1 sits outside MAX 9.
   /// </summary>
   public enum KER_MSGB_CORE_E_FILE_THREAD_STATE
   {
       MAX = 9,
       WAIT_CLOSE = 8,
       WRITE_END = 7,
       WRITE_EMPTY = 6,
       WRITE = 5,
       READ = 4,
       OPEN = 3,
       ERROR = 2,
       WAIT_OPEN = 1,
       IDLE = 0,
       DELETED = -1,
   }
   /// <summary>
   /// Unlike the other state enums, 0 here is TX_WAIT_OPEN, not an idle state. A
   /// default-initialised value therefore reads as TX_WAIT_OPEN.
   /// </summary>
   public enum KER_MSGB_CORE_E_FILE_XFER_STATE
   {
       MAX = 10,
       RX_END = 9,
       RX_WRITE = 8,
       RX_OPEN = 7,
       RX_ERROR = 6,
       RX_WAIT_OPEN = 5,
       TX_WAIT_FINISH = 4,
       TX_END = 3,
       TX_READ = 2,
       TX_OPEN = 1,
       TX_WAIT_OPEN = 0,
       DELETED = -1,
   }
   /// <summary>
   /// Only MAX 0 and DELETED -1 are defined in this enum and in KER_MSGB_CORE_E_FWTX_STATE, so no
   /// state lies below MAX. default(...) of either type equals MAX.
   /// </summary>
   public enum KER_MSGB_CORE_E_FWRX_STATE
   {
       MAX = 0,
       DELETED = -1,
   }
   public enum KER_MSGB_CORE_E_FWTX_STATE
   {
       MAX = 0,
       DELETED = -1,
   }
   public enum KER_MSGB_CORE_E_FW_DIRECTION
   {
       MAX = 3,
       RX = 2,
       TX = 1,
       NONE = 0,
   }
   /// <summary>
   /// CREATE 0 and DELETE 1 are the only codes, so a default value means CREATE.
   /// </summary>
   public enum KER_MSGB_CORE_E_MAP_ID_ACTION
   {
       CREATE = 0,
       MAX = 2,
       DELETE = 1,
   }
   public enum KER_MSGB_CORE_E_TRACE_CON_STATE
   {
       MAX = 6,
       DONE = 5,
       WAIT_DONE = 4,
       FINISHED = 3,
       TRACING = 2,
       QUEUED = 1,
       IDLE = 0,
       DELETED = -1,
   }
   /// <summary>
   /// The nine kinds, from TXT_RX 0 to TRACE_CON 8, are contiguous, so MAX 9 equals their count.
   /// </summary>
   public enum KER_MSGB_CORE_E_TRACE_TYPE
   {
       MAX = 9,
       TRACE_CON = 8,
       FILE_XFER = 7,
       FILE_THREAD = 6,
       FW_TX = 5,
       FW_RX = 4,
       AUT_CLN = 3,
       AUT_SRV = 2,
       TXT_TX = 1,
       TXT_RX = 0,
   }
   /// <summary>
   /// These four bits combine freely, giving values up to 15. For example, TIMESTAMP | VERSION is
   /// 3, and because of FlagsAttribute its ToString gives "TIMESTAMP, VERSION".
   /// </summary>
   [System.FlagsAttribute]
   public enum KER_TRACE_VIEW_INTRO_FLAGS
   {
       CORE_TRACENAME = 8, // 0x00000008
       CORES = 4, // 0x00000004
       VERSION = 2, // 0x00000002
       TIMESTAMP = 1, // 0x00000001
   }
   /// <summary>
   /// The codes 0 to 4 are contiguous below MAX 5, so a default value is SNMP_USM_MIB_OBJECTS.
   /// </summary>
   public enum KerDefinesAsn1ObjectsIds
   {
       MAX = 5,
       SNMP_TORLETIA = 4,
       SNMP_COLD_START = 3,
       SNMP_MIB2 = 2,
       SNMP_INTERNET = 1,
       SNMP_USM_MIB_OBJECTS = 0,
   }
   /// <summary>
   /// The codes have gaps at 7, 18, 19, 33 and 34. MAX 56 is therefore one past the highest code,
   /// not a count: only 51 real members exist. Casting 7 yields an unnamed value, for which
   /// Enum.IsDefined returns false and ToString returns "7".
   /// </summary>
   public enum KerDefinesCollFeatureIds
   {
       NS_LIC_TABLE_NUMBER = 55,
       SCTRL_OBJECT_STATE = 54,
       SIM_SMS_CREDIT_INFO = 53,
       USER_SMS_CREDIT_INFO = 52,
       STATION_SMS_CREDIT_INFO = 51,
       PORT_SMS_CREDIT_INFO = 50,
       SIM_CREDIT_INFO = 49,
       USER_CREDIT_INFO = 48,
       STATION_CREDIT_INFO = 47,
       PORT_CREDIT_INFO = 46,
       AUX_NOTIFY = 45,
       DSS1IE_NOTIFY = 44,
       SIP_NOTIFY = 43,
       BIO_NOTIFY = 42,
       ASL_NOTIFY = 41,
       AVL_NOTIFY = 40,
       GSM_NOTIFY = 39,
       CORNET_NOTIFY = 38,
       PS_PORT_CHANNEL_INFO = 37,
       PS_PORT_INFO_NUMBER = 36,
       PS_PORT_INFO = 35,
       MIB2_IP_ADDR_TABLE = 32,
       MIB2_IF_TABLE = 31,
       MIB2_IF_NUMBER = 30,
       MAX = 56,
       MIB2_SYS_SERVICES = 29,
       MIB2_SYS_LOCATION = 28,
       MIB2_SYS_NAME = 27,
       MIB2_SYS_CONTACT = 26,
       MIB2_SYS_UP_TIME = 25,
       MIB2_SYS_OBJECT_ID = 24,
       MIB2_SYS_DESCR = 23,
       LOG_STORAGE_INFO = 22,
       PHY_STORAGE_INFO = 21,
       CTI_RANDOM_NUMBER = 20,
       CALL_HOOK_CONTACT_CENTER = 17,
       CALL_HOOK_ACD_GROUP = 16,
       CALL_HOOK_PARK = 15,
       CALL_HOOK_SERVICE = 14,
       CALL_HOOK_USER = 13,
       CALL_HOOK_PORT = 12,
       CALL_HOOK_STATION = 11,
       CALL_HOOK_ID = 10,
       CALL_HOOK_DST = 9,
       CALL_HOOK_CR = 8,
       PBX_KEEPALIVE = 6,
       DB_COLUMN = 5,
       DB_TABLE = 4,
       DB_INDEX = 3,
       APP_SERIAL = 2,
       APP_VERSION = 1,
       APP_RESTART = 0,
   }
   #endregion
}
