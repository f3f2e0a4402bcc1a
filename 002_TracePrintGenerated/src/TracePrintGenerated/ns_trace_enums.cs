/*
 * Declares integer-backed enums that give names to numeric codes: states, control message
 * identifiers, board types and subtypes, licence, phonebook, port, scheduling and SDP values.
 * Every member has an explicit value, so declaration order never changes a number. A raw integer
 * cast to one of these types prints its member name through ToString, and an integer with no
 * member prints as plain digits. Many enums end with a MAX member one above their highest real
 * value. The enums marked with the Flags attribute, which the System import supplies, are bit sets
 * whose names combine; none of the types refers to another.
 */
using System;

namespace TracePrintGenerated
{
	/// <summary>
	/// Members are listed out of numeric order, but Enum.GetValues and Enum.GetNames return them
	/// sorted by value, so WAIT_RESET_CONF (0) comes first and MAX (17) last. MAX is one past
	/// RUN_MAIN (16), the highest state.
	/// </summary>
	public enum NSLC_E_CASECOMM_BOOT_STATE
	{
		STARTED = 15,
		IDENTIFY = 14,
		MAX = 17,
		RUN_MAIN = 16,
		RESETED = 13,
		DPOOL_RESTART = 12,
		DPOOL_RECOVERY = 11,
		DPOOL_STORING = 10,
		DPOOL_SEND = 9,
		STORE_BOOT_FIRMWARE = 8,
		NORMAL_RECOVERY = 7,
		NORMAL_LOAD = 6,
		PREPARE_FIRMWARE = 5,
		TEST_FIRMWARE = 4,
		SYNC = 3,
		IN_SYNC = 2,
		WAIT_SYNC = 1,
		WAIT_RESET_CONF = 0
	}

	public enum NSLC_E_CASECOMM_CASE_STATE
	{
		READY = 5,
		UNSUPPORTED = 7,
		MAX = 8,
		NULL = 0,
		FREE_CASES = 6,
		CONFIG_L2 = 4,
		BOOTLOADER = 3,
		LL_ALLOC = 2,
		WAIT_RACK = 1
	}

	public enum NSLC_E_CASECOMM_RACK_STATE
	{
		READY = 5,
		MAX = 6,
		NULL = 0,
		ALLOC_RESOURCES = 4,
		WAIT_CLOCK = 3,
		PENDING_ENABLE = 2,
		DISABLING = 1
	}

	/// <summary>
	/// Values 0 to 14 here match, by name and number, the first fifteen members of the SILABS,
	/// SLICOFI, TC35I and VIP control enums, which add their own codes from 15 upward. Renumbering
	/// one of these members breaks that match. Each CONF value is its REQ value plus one, for
	/// example PORT_START_REQ 7 and PORT_START_CONF 8.
	/// </summary>
	public enum NSLC_E_COMMON_LC_CTRL
	{
		MAX = 15,
		CONNECT_RX_CONF = 14,
		CONNECT_RX_REQ = 13,
		CONNECT_TX_CONF = 12,
		CONNECT_TX_REQ = 11,
		PORT_STOP_CONF = 10,
		PORT_STOP_REQ = 9,
		PORT_START_CONF = 8,
		PORT_START_REQ = 7,
		PORT_CONFIG_CONF = 6,
		PORT_CONFIG_REQ = 5,
		PORT_REMOVED_IND = 4,
		PORT_DETECT_RESP = 3,
		PORT_NO_PRESENT_IND = 2,
		PORT_ERROR_IND = 1,
		PORT_DETECT_IND = 0
	}

	/// <summary>
	/// The case reset requests and confirmations occupy 0 to 3, each confirmation one above its
	/// request. MAX (41) is one past HDLC_STAT_CNT (40).
	/// </summary>
	public enum NSLC_E_MAIN_CTRL
	{
		MAX = 41,
		HDLC_STAT_CNT = 40,
		HDLC_STAT_INVALID_RX = 39,
		BOARD_RESTART_IND = 38,
		BOARD_BOOTLOADER_WRITE_EEPROM_CONF = 37,
		BOARD_BOOTLOADER_WRITE_EEPROM_REQ = 36,
		BOARD_BOOTLOADER_READ_EEPROM_CONF = 35,
		BOARD_BOOTLOADER_READ_EEPROM_REQ = 34,
		DPOOL_FINISHED_IND = 33,
		DPOOL_FINISHED_REQ = 32,
		DPOOL_DATA_REQ = 31,
		DPOOL_FREE_IND = 30,
		DPOOL_START_CONF = 29,
		DPOOL_START_REQ = 28,
		BOARD_ERROR_IND = 27,
		BOARD_BOOTLOADER_MAIN_START_RESULT = 26,
		BOARD_BOOTLOADER_MAIN_START = 25,
		BOARD_BOOTLOADER_BOOT_STORE_RESULT = 24,
		BOARD_BOOTLOADER_BOOT_STORE = 23,
		BOARD_BOOTLOADER_LOAD_FINISHED = 22,
		BOARD_BOOTLOADER_MAIN_FW_VER_IND = 21,
		BOARD_BOOTLOADER_GET_MAIN_FW_VER = 20,
		BOARD_BOOTLOADER_BOOT_FW_VER_IND = 19,
		BOARD_BOOTLOADER_GET_BOOT_FW_VER = 18,
		BOARD_BOOTLOADER_FAILED = 17,
		BOARD_BOOTLOADER_SYNC = 16,
		BOARD_STOP_CONF = 15,
		BOARD_STOP_REQ = 14,
		BOARD_START_CONF = 13,
		BOARD_START_REQ = 12,
		BOARD_WRITE_LOG_CONF = 11,
		BOARD_WRITE_LOG_REQ = 10,
		BOARD_WRITE_ID_CONF = 9,
		BOARD_WRITE_ID_REQ = 8,
		BOARD_READ_LOG_CONF = 7,
		BOARD_READ_LOG_REQ = 6,
		BOARD_READ_ID_CONF = 5,
		BOARD_READ_ID_REQ = 4,
		CASE_RESET_OFF_CONF = 3,
		CASE_RESET_OFF_REQ = 2,
		CASE_RESET_ON_CONF = 1,
		CASE_RESET_ON_REQ = 0
	}

	public enum NSLC_E_SILABS_CTRL
	{
		MAX = 31,
		PORT_OVERLOAD_IND = 30,
		PORT_FLASH_CONF = 29,
		PORT_FLASH_REQ = 28,
		PORT_PULSE_NUM_CONF = 27,
		PORT_PULSE_NUM_REQ = 26,
		PORT_TARIF_PULSE_IND = 25,
		PORT_REVERSE_OFF_IND = 24,
		PORT_REVERSE_ON_IND = 23,
		PORT_CURRENT_OFF_IND = 22,
		PORT_CURRENT_ON_IND = 21,
		PORT_RING_OFF_IND = 20,
		PORT_RING_ON_IND = 19,
		PORT_OFF_HOOK_CONF = 18,
		PORT_OFF_HOOK_REQ = 17,
		PORT_ON_HOOK_CONF = 16,
		PORT_ON_HOOK_REQ = 15,
		CONNECT_RX_CONF = 14,
		CONNECT_RX_REQ = 13,
		CONNECT_TX_CONF = 12,
		CONNECT_TX_REQ = 11,
		PORT_STOP_CONF = 10,
		PORT_STOP_REQ = 9,
		PORT_START_CONF = 8,
		PORT_START_REQ = 7,
		PORT_CONFIG_CONF = 6,
		PORT_CONFIG_REQ = 5,
		PORT_REMOVED_IND = 4,
		PORT_DETECT_RESP = 3,
		PORT_NO_PRESENT_IND = 2,
		PORT_ERROR_IND = 1,
		PORT_DETECT_IND = 0
	}

	/// <summary>
	/// Every value from 0 to 41 is taken even though the listing jumps around; for example
	/// SEND_DTMF_REQ (34) is declared between RING_OFF_CONF (18) and MAX. Only the numbers matter
	/// when a code is turned into a name.
	/// </summary>
	public enum NSLC_E_SLICOFI_CTRL
	{
		REVERSE_OFF_CONF = 33,
		REVERSE_OFF_REQ = 32,
		REVERSE_ON_CONF = 31,
		REVERSE_ON_REQ = 30,
		FLASH_IND = 25,
		ON_HOOK_IND = 24,
		OFF_HOOK_IND = 23,
		RING_PULSE_END_RESP = 22,
		RING_PULSE_END_IND = 21,
		RING_CHANGE_PATTERN_CONF = 20,
		RING_CHANGE_PATTERN_REQ = 19,
		RING_OFF_CONF = 18,
		RING_OFF_REQ = 17,
		SEND_DTMF_CONF = 35,
		SEND_DTMF_REQ = 34,
		MAX = 42,
		FLUSH_FSK_CONF = 41,
		FLUSH_FSK_REQ = 40,
		SEND_FSK_CONF = 39,
		SEND_FSK_REQ = 38,
		FLUSH_DTMF_CONF = 37,
		FLUSH_DTMF_REQ = 36,
		SEND_AOC_CONF = 29,
		SEND_AOC_REQ = 28,
		DTMF_NUMBER_IND = 27,
		PULSE_NUMBER_IND = 26,
		RING_CONF = 16,
		RING_REQ = 15,
		CONNECT_RX_CONF = 14,
		CONNECT_RX_REQ = 13,
		CONNECT_TX_CONF = 12,
		CONNECT_TX_REQ = 11,
		PORT_STOP_CONF = 10,
		PORT_STOP_REQ = 9,
		PORT_START_CONF = 8,
		PORT_START_REQ = 7,
		PORT_CONFIG_CONF = 6,
		PORT_CONFIG_REQ = 5,
		PORT_REMOVED_IND = 4,
		PORT_DETECT_RESP = 3,
		PORT_NO_PRESENT_IND = 2,
		PORT_ERROR_IND = 1,
		PORT_DETECT_IND = 0
	}

	/// <summary>
	/// Here a request is not always directly followed by its confirmation: BOARD_START_REQ is 29
	/// but BOARD_START_CONF is 32, with the two other BOARD requests in between.
	/// </summary>
	public enum NSLC_E_TC35I_CTRL
	{
		MAX = 41,
		TRACE_GSM_PORT_DETECT_RESP_DELIVERED = 40,
		TRACE_GSM_UNKNOWN_CMD = 39,
		TRACE_SWITCH_PORT_DETECT_RESP_DELIVERED = 38,
		TRACE_SWITCH_NO_BOARD = 37,
		TRACE_SWITCH_UNKNOWN_CMD = 36,
		BOARD_RESTART_IND = 35,
		BOARD_PORT_REMOVE_CONF = 34,
		BOARD_PORT_DETECT_CONF = 33,
		BOARD_START_CONF = 32,
		BOARD_PORT_REMOVE_REQ = 31,
		BOARD_PORT_DETECT_REQ = 30,
		BOARD_START_REQ = 29,
		MSGB_UART_IND = 28,
		MSGB_UART_REQ = 27,
		MSGB_INFGSM_PS_MNG_IND = 26,
		MSGB_INFGSM_PS_MNG_REQ = 25,
		MSGB_INFGSM_PS_IND = 24,
		MSGB_INFGSM_PS_REQ = 23,
		MSGB_INFGSM_HW_IND = 22,
		MSGB_INFGSM_HW_REQ = 21,
		SIMSW_SELECT_CONF = 20,
		SIMSW_SELECT_REQ = 19,
		DTMF_RX_IND = 18,
		PORT_INFGSM_PS_MESS_REQ = 17,
		PORT_INFGSM_PS_MESS_IND = 16,
		PORT_RESTART_IND = 15,
		CONNECT_RX_CONF = 14,
		CONNECT_RX_REQ = 13,
		CONNECT_TX_CONF = 12,
		CONNECT_TX_REQ = 11,
		PORT_STOP_CONF = 10,
		PORT_STOP_REQ = 9,
		PORT_START_CONF = 8,
		PORT_START_REQ = 7,
		PORT_CONFIG_CONF = 6,
		PORT_CONFIG_REQ = 5,
		PORT_REMOVED_IND = 4,
		PORT_DETECT_RESP = 3,
		PORT_NO_PRESENT_IND = 2,
		PORT_ERROR_IND = 1,
		PORT_DETECT_IND = 0
	}

	public enum NSLC_E_VIP_CTRL
	{
		MAX = 25,
		BOARD_STOP_FINISH = 24,
		BOARD_STOP_INIT = 23,
		BOARD_START_FINISH = 22,
		BOARD_START_INIT = 21,
		PORT_POWER_OC_ERROR = 20,
		PORT_POWER_OC_RESTART = 19,
		PORT_POWER_OFF_CONF = 18,
		PORT_POWER_OFF_REQ = 17,
		PORT_POWER_ON_CONF = 16,
		PORT_POWER_ON_REQ = 15,
		CONNECT_RX_CONF = 14,
		CONNECT_RX_REQ = 13,
		CONNECT_TX_CONF = 12,
		CONNECT_TX_REQ = 11,
		PORT_STOP_CONF = 10,
		PORT_STOP_REQ = 9,
		PORT_START_CONF = 8,
		PORT_START_REQ = 7,
		PORT_CONFIG_CONF = 6,
		PORT_CONFIG_REQ = 5,
		PORT_REMOVED_IND = 4,
		PORT_DETECT_RESP = 3,
		PORT_NO_PRESENT_IND = 2,
		PORT_ERROR_IND = 1,
		PORT_DETECT_IND = 0
	}

	/// <summary>
	/// Each service is a single bit from 1 to 128, so one value can hold several services; for
	/// example ACTI | HOTEL is 33 and prints as "ACTI, HOTEL". There is no zero member, so a value
	/// with no bits prints as "0", and a bit above 128 makes ToString return the plain number.
	/// </summary>
	[Flags]
	public enum NSLIC_E_SERVICE
	{
		ACDGROUP = 128,
		ADVROUT = 64,
		HOTEL = 32,
		GSMLOCKMNG = 16,
		GSMCLRLOCKS = 8,
		GSM1STNETLOCK = 4,
		GSM1STSIMLOCK = 2,
		ACTI = 1
	}

	/// <summary>
	/// OK is zero, so a default-initialised field of this type reads as OK. MAX is one past
	/// INVALID_SERIAL (7).
	/// </summary>
	public enum NSLIC_E_STATUS
	{
		OK = 0,
		EXPIRED = 6,
		MAX = 8,
		INVALID_SERIAL = 7,
		NOT_VALID_YET = 5,
		ALREADY_PRESENT = 4,
		BAD_SIGNATURE = 3,
		NOT_SIGNED = 2,
		NOT_LOADED = 1
	}

	public enum NS_ASSIST_E_RESULT
	{
		OK = 0,
		MAX = 3,
		CONTINUE_FOLLOWS = 2,
		ERROR = 1
	}

	public enum NS_E_BOARD_STATE
	{
		READY = 6,
		UNREADY = 5,
		DETECT = 1,
		IDENTIFY = 2,
		MAX = 11,
		RUN = 10,
		STOP_REQ = 9,
		START_REQ = 7,
		NULL = 0,
		START_CANCELED = 8,
		STOP_DRIVER = 4,
		START_DRIVER = 3
	}

	/// <summary>
	/// Value 2 has no member, so casting 2 to this type gives a value that Enum.IsDefined rejects
	/// and that prints as "2".
	/// </summary>
	public enum NS_E_BOARD_SUBTYPE_AUX
	{
		MAX = 4,
		AUX_8xRELAY_8xAUX = 3,
		AUX_8xRELAY_4xAUX = 1,
		AUX_4xRELAY_4xAUX = 0
	}

	/// <summary>
	/// The port variants use 1, 3 and 15, which set the low one, two and four bits. Each DATA
	/// variant is its plain counterpart plus 16; for example MC55_2xGSM is 3, and 3 + 16 gives
	/// MC55_2xGSM_DATA 19.
	/// </summary>
	public enum NS_E_BOARD_SUBTYPE_MC55
	{
		MAX = 32,
		MC55_4xGSM_DATA = 31,
		MC55_2xGSM_DATA = 19,
		MC55_1xGSM_DATA = 17,
		MC55_4xGSM = 15,
		MC55_2xGSM = 3,
		MC55_1xGSM = 1
	}

	/// <summary>
	/// Codes are sums: the 1x, 2x and 4x bases are 1, 5 and 15, SW adds 16, RELE adds 32 and HW2
	/// adds 64. For example QUADE1_2xE1_SW_RELE_HW2 is 5 + 16 + 32 + 64 = 117. The type has no
	/// Flags attribute, so an undeclared sum such as 5 + 32 prints as "37".
	/// </summary>
	public enum NS_E_BOARD_SUBTYPE_QUADE1
	{
		MAX = 128,
		QUADE1_4xE1_SW_RELE_HW2 = 127,
		QUADE1_2xE1_SW_RELE_HW2 = 117,
		QUADE1_4xE1_SW_HW2 = 95,
		QUADE1_2xE1_SW_HW2 = 85,
		QUADE1_4xE1_SW_RELE = 63,
		QUADE1_2xE1_SW_RELE = 53,
		QUADE1_4xE1_SW = 31,
		QUADE1_2xE1_SW = 21,
		QUADE1_1xE1_SW = 17,
		QUADE1_4xE1 = 15,
		QUADE1_2xE1 = 5,
		QUADE1_1xE1 = 1
	}

	public enum NS_E_BOARD_SUBTYPE_SIERRA
	{
		MAX = 16,
		SIERRA_4xUMTS = 15,
		SIERRA_2xUMTS = 3,
		SIERRA_1xUMTS = 1
	}

	public enum NS_E_BOARD_SUBTYPE_SURF
	{
		MAX = 2,
		SURF_4xETH = 1,
		SURF_1xETH = 0
	}

	/// <summary>
	/// The 72xDL codes build on 112. Adding the E1 base 1, 5 or 15 gives 113, 117 and 127, and
	/// adding a further 128 gives the RELAY forms 245 and 255. SWITCH_0xE1_0xDL is 128 on its own,
	/// the same amount the RELAY forms add.
	/// </summary>
	public enum NS_E_BOARD_SUBTYPE_SWITCH
	{
		MAX = 256,
		SWITCH_4xE1_RELAY_72xDL = 255,
		SWITCH_2xE1_RELAY_72xDL = 245,
		SWITCH_4xE1_72xDL = 127,
		SWITCH_2xE1_72xDL = 117,
		SWITCH_1xE1_72xDL = 113,
		SWITCH_0xE1_72xDL = 112,
		SWITCH_0xE1_0xDL = 128,
		SWITCH_EXTENDERS = 0
	}

	/// <summary>
	/// This type follows the MC55 pattern, with DATA variants 16 above their plain ones.
	/// TC35_4xGSM_R1 is 0, so a zero-initialised field of this type reads as that variant.
	/// </summary>
	public enum NS_E_BOARD_SUBTYPE_TC35
	{
		MAX = 32,
		TC35_4xGSM_DATA = 31,
		TC35_2xGSM_DATA = 19,
		TC35_1xGSM_DATA = 17,
		TC35_4xGSM = 15,
		TC35_2xGSM = 3,
		TC35_1xGSM = 1,
		TC35_4xGSM_R1 = 0
	}

	public enum NS_E_BOARD_SUBTYPE_TELIT_x910_GSM
	{
		MAX = 16,
		TELIT_x910_4xGSM = 15,
		TELIT_x910_2xGSM = 3,
		TELIT_x910_1xGSM = 1
	}

	public enum NS_E_BOARD_SUBTYPE_TELIT_x910_UMTS
	{
		MAX = 16,
		TELIT_x910_4xUMTS = 15,
		TELIT_x910_2xUMTS = 3,
		TELIT_x910_1xUMTS = 1
	}

	public enum NS_E_BOARD_SUBTYPE_VIP8_S0_UPN
	{
		MAX = 1,
		VIP8_S0_UPN_8xS0 = 0,
		VIP8_S0_UPN_8xUPN = 255
	}

	/// <summary>
	/// Each value from 0 to 19 is used once, with AUX (10) declared last. MAX is 20.
	/// </summary>
	public enum NS_E_BOARD_TYPE
	{
		SIERRA = 15,
		SURF = 13,
		MAX = 20,
		TELIT_x910_UMTS = 19,
		TELIT_x910_GSM = 18,
		CPUQ7 = 17,
		ECPU_E1 = 16,
		MC55 = 14,
		VIP8_4S0_4UPN = 12,
		VIP8_S0_UPN = 11,
		ECPU = 9,
		TC35 = 8,
		AVSL4 = 7,
		AVL8 = 6,
		VIP8_UPN = 5,
		VIP8_S0 = 4,
		QUADE1 = 3,
		SWITCH = 2,
		CPUOMAP = 1,
		BLANK = 0,
		AUX = 10
	}

	public enum NS_E_BOOTLOADER_STATE
	{
		READY = 7,
		MAX = 14,
		ERROR = 8,
		NULL = 0,
		CANCEL = 13,
		WRITE_EEPROM = 12,
		READ_EEPROM = 11,
		WAIT_STOP = 10,
		ERROR_WAIT_STOP = 9,
		RUN_MAIN_FW = 6,
		STORE_BOOT_FW = 5,
		LOAD_FW = 4,
		WAIT_FW_READER = 3,
		CHECK_FW = 2,
		WAIT_SYNC = 1
	}

	public enum NS_E_CASE_DPOOL_STATE
	{
		START = 2,
		SENDING = 3,
		MAX = 5,
		READ = 1,
		NULL = 0,
		STORING = 4
	}

	public enum NS_E_CASE_STATE
	{
		READY = 4,
		MAX = 5,
		NULL = 0,
		RESET_OFF = 3,
		LOAD_PATTERNS = 2,
		RESET_ON = 1
	}

	public enum NS_E_DRIVER_TYPE
	{
		SURF = 5,
		MAX = 7,
		QUADE1 = 4,
		SWITCH = 3,
		BLANK = 0,
		TESTER = 6,
		CPU = 2,
		DETECTOR = 1
	}

	public enum NS_E_HW_BOARD_STATE
	{
		STOP = 1,
		MAX = 7,
		DOWNLOAD_FW = 6,
		RUN = 5,
		DETECTING = 4,
		HW_ERROR = 3,
		CONFLICT = 2,
		UNIDENTIFIED = 0
	}

	public enum NS_E_HW_PROFILE
	{
		MAX = 10,
		PCK0_4MHz_LCPDC_4MHz_DPCM_1x32 = 9,
		PCK0_4MHz_EXTENDER_8MHz_LCPDC_4MHz = 8,
		PCK0_4MHz_EXTENDER_4MHz_LCPDC_4MHz = 7,
		PCK0_4MHz_EXTENDER_2MHz_LCPDC_4MHz = 6,
		PCK0_4MHz_LCPDC_4MHz = 5,
		PCK0_4MHz_EXTENDER_8MHz = 4,
		PCK0_4MHz_EXTENDER_4MHz = 3,
		PCK0_4MHz_EXTENDER_2MHz = 2,
		PCK0_4MHz = 1,
		PCK0_2MHz_EXTENDER_8MHz = 0
	}

	/// <summary>
	/// SHUTDOWN is 0, so a default-initialised field of this type holds SHUTDOWN.
	/// </summary>
	public enum NS_E_STATE
	{
		POWER_DOWN = 9,
		SETUP = 4,
		IDENTIFY = 5,
		SYNCHRONIZED = 2,
		MAX = 17,
		POWER_UP = 16,
		WAIT_SWITCH_START = 15,
		WAIT_POWER_UP = 14,
		WAIT_BOARDS_STOP = 13,
		WAIT_CLOCK_STOP = 12,
		WAIT_SWITCH_STOP = 11,
		WAIT_POWER_DOWN = 10,
		WAIT_CPU_START = 8,
		WAIT_CPU_STOP = 7,
		STOP_ALL = 6,
		CLEANUP = 3,
		WAIT_SYNC = 1,
		SHUTDOWN = 0
	}

	public enum NS_E_SWITCH_BUS
	{
		MAX = 13,
		CPU_4 = 12,
		CPU_3 = 11,
		CPU_2 = 10,
		CPU_1 = 9,
		CPU_0 = 8,
		DELIC2_HDLC = 7,
		DELIC1_HDLC = 6,
		DELIC0_HDLC = 5,
		OMAPDSP_MCBSP = 4,
		OMAP_MCBSP = 3,
		EXT_LC = 2,
		MAIN_LC = 1,
		DELIC = 0
	}

	public enum NS_E_SWITCH_DELIC_STATE
	{
		DETECT = 3,
		STOP = 1,
		CONFIG = 4,
		RESTART = 2,
		MAX = 6,
		RUN = 5,
		INIT = 0
	}

	public enum NS_E_SWITCH_SYNC_METHOD
	{
		ON = 1,
		OFF = 0,
		SET = 2,
		MAX = 3
	}

	public enum NS_E_SWITCH_SYNC_SOURCE
	{
		BUS = 3,
		NO = 0,
		FALC = 2,
		MAX = 4,
		DELIC = 1
	}

	/// <summary>
	/// DISABLED is the only bit. Under Flags, 0 prints as "0", and any other set bit makes ToString
	/// return the number.
	/// </summary>
	[Flags]
	public enum NTP_E_SOURCE_FLAG
	{
		DISABLED = 1
	}

	public enum PB_E_INVOKE
	{
		MAX = 1,
		SELECT_TELNUMS = 0
	}

	public enum PB_E_RESULT
	{
		OK = 0,
		MAX = 13,
		CONTINUE_FOLLOWS = 11,
		DB_DELETE_FAILED = 10,
		DB_UPDATE_FAILED = 9,
		DB_INSERT_FAILED = 8,
		MAX_NUMS_REACHED = 7,
		USERS_PB_NOT_FOUND = 6,
		TEL_NUM_NOT_FOUND = 5,
		OBJECT_ID_NOT_SPECIFIED = 4,
		OBJECT_NOT_FOUND = 3,
		NO_PHONE_BOOK = 2,
		ERROR = 1,
		INVALID_OBJECT = 12
	}

	public enum PS_E_DL_PORT_DEVICE
	{
		VIP8 = 1,
		FALC = 0,
		MAX = 2
	}

	public enum PS_E_DL_PORT_STATE
	{
		CLOSE_REQ = 1,
		UNASSIGNED = 3,
		REOPEN_REQ = 2,
		MAX = 10,
		RUN = 9,
		START_REQ = 8,
		RESTART_REQ = 7,
		STOP_REQ = 6,
		OPEN = 5,
		OPEN_REQ = 4,
		CLOSE = 0
	}

	public enum PS_E_PHYS_KEY_TYPE
	{
		SIM = 3,
		VPORT = 5,
		RES = 4,
		PORT = 1,
		UNUSED = 0,
		MAX = 6,
		LAN = 2
	}

	[Flags]
	public enum PS_PORT_PROPERTIES_FLAGS
	{
		ALWAYS_CFG_REQ = 1
	}

	public enum PS_PORT_PROTOCOL_STACK_ID
	{
		SOFT = 11,
		SMTP = 8,
		SMPP = 12,
		SMTPD = 9,
		BIO = 7,
		SIP = 5,
		GSM = 4,
		ASL = 3,
		AVL = 2,
		CORNET = 1,
		MAX = 13,
		RAWDL = 10,
		AUX = 6,
		DSS1 = 0
	}

	/// <summary>
	/// There are four single-bit members: 15 sets all of them and 0 has no name. For example
	/// DTMF_TX | FSK_RX is 9 and prints as "DTMF_TX, FSK_RX".
	/// </summary>
	[Flags]
	public enum PS_PORT_RESOURCE_DISABLE_MASK
	{
		FSK_RX = 8,
		FSK_TX = 4,
		DTMF_RX = 2,
		DTMF_TX = 1
	}

	/// <summary>
	/// Codes run from 0 to 68 with no gaps, with ERROR (67) and DETECTED (68) placed above the
	/// SMTPD states. MAX is 69.
	/// </summary>
	public enum PS_PORT_STATE
	{
		SMTPD_SOCK_ERROR = 66,
		SMTPD_GROUP_CONFLICT = 65,
		SIP_REG_REJECTED = 64,
		SIP_REG_NOT_AUTH = 63,
		SIP_REG_TIMEOUT = 62,
		SIP_REGISTERING = 61,
		SIP_STUN_EXPIRED = 60,
		SIP_STUN_TIMEOUT = 59,
		SIP_STUNNING = 58,
		SIP_REALM_CONFLICT = 57,
		SIP_CREDS_OUT_ERROR = 56,
		SIP_CREDS_IN_ERROR = 55,
		SIP_SOCK_UDP_ERROR = 54,
		SIP_SOCK_TCP_ERROR = 53,
		CORNET_HL_ACTIVE = 52,
		DSS1_L3_ACTIVE = 51,
		DSS1_L2_ACTIVE = 50,
		DL_ACTIVE = 49,
		DL_DEACTIVE = 48,
		ERR_DL_BUS_CONFLICT = 47,
		ERR_DL_BER = 46,
		ERR_DL_SLIP = 45,
		ERR_DL_NO_DCHAN_CTRL = 44,
		ERR_GSM_LOCK_NET = 43,
		ERR_GSM_LOCK_SIM = 42,
		ERR_GSM_SET_LOCKS = 41,
		ERR_GSM_CFG_ATCMD_ERROR = 40,
		ERR_GSM_NET_DENIED = 39,
		ERR_GSM_NET_IN_LOGIN_NOT_FOUND = 38,
		ERR_GSM_PUK_COUNT_EXCEEDED = 37,
		ERR_GSM_PUK_REQUESTED = 36,
		ERR_GSM_PIN_REQUESTED = 35,
		ERR_GSM_SIM_ERROR = 34,
		ERR_GSM_ENGINE_INVALID_IMEI = 33,
		ERR_GSM_ENGINE_SIM_PUK = 32,
		ERR_GSM_ENGINE_BAUD_RATE = 31,
		ERR_GSM_ENGINE_RESTART = 30,
		ERR_GSM_ENGINE_UNSUPPORTED = 29,
		ERR_GSM_ENGINE_MALFUNCTION = 28,
		ERR_GSM_ENGINE_NO_PRESENT = 27,
		ERR_GSM_NO_SIM = 26,
		ERR_GSM_LOW_SIGNAL = 25,
		GSM_CALL_PRESENT = 24,
		GSM_NET_SCAN = 23,
		GSM_NET_IN_LOGOUT = 22,
		GSM_NET_LOGIN = 21,
		GSM_NET_IN_LOGIN = 20,
		GSM_NET_LOGOUT = 19,
		ERR_ASL_NO_CURRENT = 18,
		ERR_AVL_SHORT_CIRCUIT = 17,
		AL_RINGING = 16,
		AL_OFF_HOOK = 15,
		AL_ON_HOOK = 14,
		ERR_CFG_UNSUPPORTED = 13,
		ERR_CFG_UNSPECIFIED = 12,
		ERR_CFG_MISSING = 11,
		ERR_HW_UNSPECIFIED = 10,
		ERR_STACK_UNSUPPORTED = 9,
		ERR_NONE = 8,
		READY = 7,
		NOT_LOGGED = 4,
		NO_STACK = 3,
		NO_LICENCE = 2,
		NOT_DETECTED = 0,
		DETECTED = 68,
		CONFIG = 6,
		LOGGED = 5,
		UNASSIGNED = 1,
		MAX = 69,
		ERROR = 67
	}

	public enum PS_PORT_STATE_ATTR
	{
		READY = 2,
		OFF = 0,
		CONFIG = 1,
		MAX = 5,
		ACTIVE = 4,
		ERROR = 3
	}

	public enum PS_PORT_TYPE_ID
	{
		SMTP = 10,
		E1 = 3,
		UPN = 2,
		S0 = 1,
		BRI_UNSPEC = 0,
		SIP = 9,
		BIO = 8,
		GSM = 6,
		ASL = 5,
		AVL = 4,
		MAX = 11,
		/// <summary>
		/// UNKNOWN is -1, the only negative value among these enums. Enum.GetValues orders by
		/// unsigned magnitude, so UNKNOWN is listed after MAX (11). A default field of this type is
		/// BRI_UNSPEC (0), not UNKNOWN.
		/// </summary>
		UNKNOWN = -1,
		AUX = 7
	}

	public enum RAWDL_E_ERROR
	{
		NOT_LOGGED = 2,
		OK = 0,
		MULTIPLE_OWNERS = 1,
		MAX = 3
	}

	public enum RAWDL_E_PORT_STATE
	{
		WAIT_LOGIN = 1,
		MAX = 4,
		ACTIVE = 3,
		NULL = 0,
		DEACTIVE = 2
	}

	public enum RTP_E_EVENT
	{
		JB_STAT = 3,
		RCVD_RTCP_STAT = 2,
		LOCAL_RTCP_STAT = 1,
		CNG_FAX_TONE = 0,
		MAX = 4
	}

	/// <summary>
	/// Days start at SUNDAY = 0, and day n has bit 1 &lt;&lt; n in SCHED_E_DAYS; for example FRIDAY
	/// 5 matches FRIDAY_MASK 32.
	/// </summary>
	public enum SCHED_E_DAY
	{
		MAX = 7,
		SATURDAY = 6,
		FRIDAY = 5,
		THURSDAY = 4,
		WEDNESDAY = 3,
		TUESDAY = 2,
		MONDAY = 1,
		SUNDAY = 0
	}

	/// <summary>
	/// A day set is the OR of these masks; for example Monday and Friday give 2 + 32 = 34, which
	/// prints as "MONDAY_MASK, FRIDAY_MASK". The value 127 covers all seven days.
	/// </summary>
	[Flags]
	public enum SCHED_E_DAYS
	{
		SATURDAY_MASK = 64,
		FRIDAY_MASK = 32,
		THURSDAY_MASK = 16,
		WEDNESDAY_MASK = 8,
		TUESDAY_MASK = 4,
		MONDAY_MASK = 2,
		SUNDAY_MASK = 1
	}

	[Flags]
	public enum SCHED_E_FLAG
	{
		MONTHLY_BY_ORDINAL = 1
	}

	public enum SCHED_E_HOW
	{
		MAX = 5,
		NONE = 0,
		ONCE = 4,
		MONTHLY = 3,
		WEEKLY = 2,
		DAILY = 1
	}

	/// <summary>
	/// Months are zero-based, JANUARY 0 to DECEMBER 11. The matching bit in SCHED_E_MONTHS is 1
	/// &lt;&lt; month; for example MARCH 2 gives MARCH_OFFSET 4.
	/// </summary>
	public enum SCHED_E_MONTH
	{
		MAX = 12,
		DECEMBER = 11,
		NOVEMBER = 10,
		OCTOBER = 9,
		SEPTEMBER = 8,
		AUGUST = 7,
		JULY = 6,
		JUNE = 5,
		MAY = 4,
		APRIL = 3,
		MARCH = 2,
		FEBRUARY = 1,
		JANUARY = 0
	}

	/// <summary>
	/// The members are single bits from 1 to 2048, so a month set is their OR, and 4095 selects all
	/// twelve months.
	/// </summary>
	[Flags]
	public enum SCHED_E_MONTHS
	{
		DECEMBER_OFFSET = 2048,
		NOVEMBER_OFFSET = 1024,
		OCTOBER_OFFSET = 512,
		SEPTEMBER_OFFSET = 256,
		AUGUST_OFFSET = 128,
		JULY_OFFSET = 64,
		JUNE_OFFSET = 32,
		MAY_OFFSET = 16,
		APRIL_OFFSET = 8,
		MARCH_OFFSET = 4,
		FEBRUARY_OFFSET = 2,
		JANUARY_OFFSET = 1
	}

	public enum SCHED_E_ORDINAL
	{
		LAST = 4,
		MAX = 5,
		NR_4TH = 3,
		NR_3RD = 2,
		NR_2ND = 1,
		NR_1ST = 0
	}

	public enum SCHED_E_STATE
	{
		MAX = 4,
		OPEN = 2,
		IDLE = 0,
		COPY = 3,
		PREPARE = 1
	}

	/// <summary>
	/// The two bits are independent, so IS_OFFER | G723_1H is 3 and prints as "IS_OFFER, G723_1H".
	/// </summary>
	[Flags]
	public enum SDP_E_CODEC_INFO
	{
		G723_1H = 2,
		IS_OFFER = 1
	}

	public enum SDP_E_MEDIA_ATTR
	{
		HOLDED = 9,
		MAX = 19,
		T38_FAX_UDP_EC = 18,
		T38_FAX_MAX_DATAGRAM = 17,
		T38_FAX_MAX_BUFFER = 16,
		T38_FAX_RATE_MANAGEMENT = 15,
		T38_FAX_TRANSCODING_JBIG = 14,
		T38_FAX_TRANSCODING_MMR = 13,
		T38_FAX_FILL_BIT_REMOVAL = 12,
		T38_MAX_BIT_RATE = 11,
		T38_FAX_VERSION = 10,
		RETRREQ = 8,
		HOLDREQ = 7,
		SENDONLY = 6,
		RECVONLY = 5,
		INACTIVE = 4,
		SENDRECV = 3,
		PTIME = 2,
		FMTP = 1,
		RTPMAP = 0
	}

	public enum SDP_E_MEDIA_TRANSPORT
	{
		MAX = 4,
		UDP = 2,
		TCP = 1,
		UDPTL = 3,
		RTPAVP = 0
	}

	/// <summary>
	/// AUDIO is 0, so a default-initialised field of this type reads as AUDIO. IMAGE (5) is the
	/// highest real value, one below MAX.
	/// </summary>
	public enum SDP_E_MEDIA_TYPE
	{
		VIDEO = 1,
		IMAGE = 5,
		AUDIO = 0,
		MAX = 6,
		CONTROL = 4,
		DATA = 3,
		APPLICATION = 2
	}
}
