/*
 * Keeps one fixed table of service definitions and makes it readable two ways: as the whole table
 * in declaration order, and by service name. The static constructor runs once, before the first
 * use of the class, and copies every entry of Defs into the m_Services dictionary keyed by each
 * entry's m_Service value. Get then answers a single name from that dictionary, while GetServices
 * hands back the Defs array itself. The two views share the same ServiceDef objects, so a change
 * made to an entry through one is seen through the other. ServicesProp.Init is one reader: it
 * walks GetServices and adds a view only for entries whose m_Settings is not null and whose
 * m_Service has a value in the SS_SERVICE enum.
 */
using System.Collections.Generic;

namespace AdminAPI
{
	/// <summary>
	/// Static, so it has no instances and no per-object state. All state lives in two static
	/// fields: Defs is filled by its initializer, and the static constructor then fills m_Services
	/// from it, in that order. The position of an entry in Defs is the position GetServices returns
	/// it at, so callers that build one view per entry get them in this order.
	/// </summary>
	public static class Services
	{
		// 'Defs' specifies user interface and administration API for ns3000 services.
		private static ServiceDef[] Defs = new ServiceDef[]
		{
			new ServiceDef("GLOBAL_SETTINGS",   // Configuration settings of services common to all users.
				false,							// This service can not be disabled.
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_SELECT_PIN,SS_BAD_PIN_REPEAT,SS_BAD_PIN,SS_NO_LICENCE",
				"SERVICE_COMMON",
				null			// Common to all services.
				),
			new ServiceDef("ASSUME_USER",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_SELECT_USER,SS_ERROR,PIN",
				"SERVICE_USERS",
				null			// Common to all users.
				),
			new ServiceDef("ASSUME_STATION",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_SELECT_STATION,SS_ERROR,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("ASSUME_GROUP",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_GROUP_SET,SS_ERROR,PIN",
				"SERVICE_COMMON",		// Common to all users and stations.
				"SERVICE_VIEW_GROUP"	// This service can have a different configuration for each
				),						// personal group.
			new ServiceDef("ASSUME_MY_GROUP",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ERROR,PIN",
				"SERVICE_COMMON",		// Common to all users and stations.
				null
				),
			new ServiceDef("PARK",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsPark),
				"SS_SELECT_PARK,SS_CALL_PARKED,SS_ERROR,SS_PARK_TONE,SS_PARK_MAX_TIME,PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("UNPARK",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PARK_SET,SS_ERROR,PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("PARK_INTERNAL",
				false,
				null,
				null,
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("STATION_LOGIN",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_STATION_SET,SS_STATION_LOGIN,SS_ERROR,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("STATION_LOGOUT",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_STATION_SET,SS_STATION_LOGOUT,SS_ERROR,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("STATION_LOGIN_GUEST",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_STATION_SET,SS_STATION_LOGIN,SS_ERROR,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("USER_CHANGE_PIN",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PIN_OLD,SS_PIN_NEW,SS_REPEAT_NEW,SS_ERROR,SS_PIN_CHANGED",
				"SERVICE_USERS",	// Common to all users.
				null			
				),
			new ServiceDef("PRIVATE_CALL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsPrivCall),
				"SS_STATION_SET,SS_DIAL_TONE,SS_DESTINATION,PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("PRIVATE_CALL_MY_STATION",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsPrivCallMySt),
				"SS_DIAL_TONE,SS_DESTINATION,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("CALL_TO_ORDER",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsPrivCall),
				"SS_ORDER_SET,SS_DIAL_TONE,SS_DESTINATION,PIN",
				"SERVICE_COMMON",		// Common to all services.
				null
				),
			new ServiceDef("ALARM",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ALARM_TIME,SS_ALARM_DATE,SS_BAD_TIME,SS_BAD_DATE,SS_ALARM_SET,SS_ALARM",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("ALARM_CANCEL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ALARM_CANCEL",
				"SERVICE_COMMON",		// Common to all services.
				null
				),
			new ServiceDef("CTI_DTMF",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_CTI_DTMF_SET",
				"SERVICE_COMMON",		// Common to all services.
				null
				),
			new ServiceDef("ENABLE_USER_RING",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_RING_TONE,PIN",
				"SERVICE_USERS",	// Common to all users.
				null			
				),
			new ServiceDef("DISABLE_USER_RING",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_RING_TONE,PIN",
				"SERVICE_USERS",	// Common to all users.
				null			
				),
			new ServiceDef("RING_BACK_STATION",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_STATION_SET,SS_ERROR,SS_BACK_RING_ACTIVATE,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("RING_BACK_NUMBER",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_SELECT_NUMBER,SS_BACK_RING_ACTIVATE,PIN",
				"SERVICE_COMMON",		// Common to all services.
				null
				),
			new ServiceDef("CALL_BACK_INTERNAL",
				false,
				null,
				null,
				"SERVICE_COMMON",		// Common to all services.
				null
				),
			new ServiceDef("VM_POST",
				false,
				null,
				null,
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_ALL_RESET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_ALL_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_UNCOND_SET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_UNCOND_RESET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_BUSY_SET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_BUSY_RESET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_NOANSWER_SET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_FW_NOANSWER_RESET",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_GREETING_RECORD",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_VM_RECORD,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_GREETING_PLAY",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_VM_PLAY,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("VM_GREETING_DELETE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_VM_DELETE,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("CF_CREATE_ON_DEMAND",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsConfOnDemand),
				"SS_SELECT_NUMBER,SS_SELECT_NUM_HASH,SS_CONF_WELCOME,SS_CONF_ALONE,SS_CONF_ALERT,SS_CONF_MAX_ALERT,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("CF_SUBSCRIBER_CALL",
				false,
				null,
				null,
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("BUNDLE_STATION_LOGIN",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_BUNDLE_NUMBER,SS_BUNDLE_POSITION,SS_BUNDLE_LOGIN,SS_ERROR,PIN",
				"SERVICE_STATIONS",
				"SERVICE_VIEW_BUNDLE"
				),
			new ServiceDef("BUNDLE_STATION_LOGOUT",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_BUNDLE_NUMBER,SS_BUNDLE_LOGOUT,SS_ERROR,PIN",
				"SERVICE_STATIONS",
				"SERVICE_VIEW_BUNDLE"
				),
			new ServiceDef("BUNDLE_USER_LOGIN",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_BUNDLE_NUMBER,SS_BUNDLE_POSITION,SS_BUNDLE_LOGIN,SS_ERROR,PIN",
				"SERVICE_USERS",
				"SERVICE_VIEW_BUNDLE"
				),
			new ServiceDef("BUNDLE_USER_LOGOUT",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_BUNDLE_NUMBER,SS_BUNDLE_LOGOUT,SS_ERROR,PIN",
				"SERVICE_USERS",
				"SERVICE_VIEW_BUNDLE"
				),
			new ServiceDef("CONNECT_TO_CALL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_STATION_SET,SS_ERROR,SS_CONF_NOTICE,SS_CONF_ALONE,SS_CONF_ALERT,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("ACTIVATE_PROFILE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PROFILE_NUMBER,SS_PROFILE_BAD,SS_PROFILE_ACTIVE,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("DEACTIVATE_PROFILE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PROFILE_DEACTIVE,SS_PROFILE_BAD,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("FW_USR_NO_ANSWER",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SELECT,SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_BUSY",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SELECT,SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_UNCONDITIONAL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_SELECT,SS_FW_SET,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_CANCEL_NO_ANSWER",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_CANCEL_BUSY",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_CANCEL_UNCONDITIONAL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("FW_USR_CANCEL_ALL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_FW_ALL_CANCEL,PIN",
				"SERVICE_USERS",
				null
				),
			new ServiceDef("SET_TIME",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ALARM_TIME,SS_TIME_SET,SS_BAD_TIME,PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("SET_DATE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ALARM_DATE,SS_DATE_SET,SS_BAD_DATE,PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("SET_PRESENCE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"PIN",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("PROGRESS_RECORD",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PROGRESS_NUMBER_SET,SS_PROGRESS_NUMBER_SET_ERROR,SS_PROGRESS_RECORD,SS_PROGRESS_RECORD_CONF,PIN",
				"SERVICE_COMMON",
				"SERVICE_VIEW_PROGRESS"
				),
			new ServiceDef("PROGRESS_PLAY",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PROGRESS_NUMBER_SET,SS_PROGRESS_NUMBER_SET_ERROR,SS_PROGRESS_PLAY,PIN",
				"SERVICE_COMMON",
				"SERVICE_VIEW_PROGRESS"
				),
			new ServiceDef("PROGRESS_DELETE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_PROGRESS_NUMBER_SET,SS_PROGRESS_NUMBER_SET_ERROR,SS_PROGRESS_DELETE,PIN",
				"SERVICE_COMMON",
				"SERVICE_VIEW_PROGRESS"
				),
			new ServiceDef("CF_ADD_CALL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_ERROR,SS_CONF_WELCOME,SS_CONF_NOTICE,SS_CONF_ALONE,SS_CONF_ALERT,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("CF_ROOM",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_CONF_SELECT,SS_ERROR,PIN",
				"SERVICE_COMMON",
				null
				),
			new ServiceDef("CLIR_ENABLE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_CLIR_ENABLED,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("CLIR_DISABLE",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_CLIR_DISABLED,PIN",
				"SERVICE_STATIONS",		// Common to all stations.
				null
				),
			new ServiceDef("EMERGENCY_ALARM",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_EMERGENCY_ALARM_SET,SS_EMERGENCY_ALARM",
				"SERVICE_COMMON",
				null		// Common to all services.
				),
			new ServiceDef("EMERGENCY_ALARM_CANCEL",
				true,
				typeof(AdminAPI.SS.ServSettings.ServSettingsTones),
				"SS_EMERGENCY_ALARM_CANCEL",
				"SERVICE_COMMON",		// Common to all services.
				null
				),
		};

		// Services mapped by its names.
		private static Dictionary<string, ServiceDef> m_Services = new Dictionary<string, ServiceDef>();

		// Static constructor.
		static Services()
		{
			// Register services.
			foreach (ServiceDef service in Services.Defs)
			{
				// Dictionary.Add throws when the key is already present, unlike the indexer, which
				// would overwrite it. If two entries in Defs share an m_Service value, or one has
				// a null name, the static constructor fails. The runtime then throws
				// TypeInitializationException on this access and on every later access to
				// Services, not just the first one. Keys use the default string comparer, so
				// matching is ordinal and case-sensitive, and names that differ only in letter
				// case count as different keys.
				Services.m_Services.Add(service.m_Service, service);
			}
		}

		// Method returning information about one service.
		public static ServiceDef Get(string name)
		{
			// Left unassigned on purpose, since TryGetValue always writes it through the out
			// parameter, whether or not the key is found.
			ServiceDef service;
			// TryGetValue looks the name up once and does not throw when the name is missing,
			// which an indexer read would do with KeyNotFoundException. The match must be exact
			// and case-sensitive, so "park" finds nothing when the stored key is "PARK". A null
			// name still throws ArgumentNullException, because the dictionary does not accept null
			// keys.
			if (Services.m_Services.TryGetValue(name, out service))
			{
				// The object returned here is the same instance that is stored in Defs, so the
				// entry from Get and the one from GetServices are the same object.
				return service;
			}
			else
			{	
				// An unknown name yields null rather than an exception, so every caller has to
				// check the result before using it. This includes names that exist in the
				// SS_SERVICE enum but have no entry in Defs.
				return null;
			}
		}
		
		// Method returning all registered services.
		public static ServiceDef[] GetServices()
		{
			// Returns the Defs array itself, not a copy, so each call gives the same instance.
			// Writing a new element into it changes what later GetServices calls return, but
			// leaves m_Services as it was, so Get and GetServices could then disagree. An empty
			// Defs would give a zero-length array, which a foreach loop such as the one in
			// ServicesProp.Init simply skips.
			return Defs;
		}
	}
}
