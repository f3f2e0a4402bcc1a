/*
 * Names the license feature type codes 0 to 27, listed from highest to lowest, with MAX above
 * them.
 */
namespace TracePrintGenerated {
	public enum KerDefinesLicFeatureTypes {
		/// <summary>
		/// MAX is 28, one past the highest named code, 27.
		/// </summary>
		MAX = 28,
		NS_OPER_USER = 27,
		ASSIST_HOTEL = 26,
		ASSIST_EXTERNAL = 25,
		ASSIST_INTERNAL = 24,
		ASSIST_CTI = 23,
		/// <summary>
		/// Codes 20 to 22 have no member, so casting them gives a value whose ToString is just the
		/// number.
		/// </summary>
		ADVANCED_ROUTING = 19,
		CALLREC = 18,
		SS_CONF_ROOMS = 17,
		VM_USER = 16,
		SS_MODEM = 15,
		ACD_GROUP = 14,
		CB_USER = 13,
		ME_USER = 12,
		SW_CONF_SUBSCRIBERS = 11,
		SW_CHANNEL = 10,
		SIP_TERMINAL = 9,
		GSM_LOCK_MNG = 8,
		GSM_CLR_LOCKS = 7,
		GSM_1ST_NET_LOCK = 6,
		GSM_1ST_SIM_LOCK = 5,
		PS_CHANNEL = 4,
		PS_PORT = 3,
		TRIAL = 2,
		SURF_CHANNEL = 1,
		COLL_NM_EVENT_REPORT = 0,
	}
}
