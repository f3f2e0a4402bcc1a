/*
 * Destination kinds from DEFAULT through HTTPSMS_CALLBACK, with explicit values 0 to 37 and no
 * gaps, so MAX, 38, equals the number of kinds; DEFAULT is zero and therefore also the enum's
 * default value.
 */
namespace TracePrintGenerated
{
    public enum CC_E_DEST_TYPE
    {
	    DEFAULT = 0,
	    DISABLED = 1,
	    AUTOCLIP = 2,
	    USER = 3,
	    STATION = 4,
	    PORT = 5,
	    RING_GROUP = 6,
	    BUNDLE = 7,
	    ROUTER = 8,
	    ADDRESS = 9,
	    RING_TAB = 10,
	    ORIGIN = 11,
	    SERVICE = 12,
	    DISA = 13,
	    BIO = 14,
	    EVOICEMAIL = 15,
	    MODEM = 16,
	    AUX = 17,
	    PORT_TYPE = 18,
	    STATION_TYPE = 19,
	    GROUP = 20,
	    ANY = 21,
	    COMPLEX_ROUTER = 22,
	    EMERGENCY = 23,
	    OBJCALLBACK = 24,
	    EMAIL_SERVER = 25,
	    VOICEMAIL = 26,
	    SET = 27,
	    WHITE = 28,
	    BLACK = 29,
	    AUTOCLIP_REC = 30,
	    STATUS_CONTROL = 31,
	    EXT_ROUTER = 32,
	    CONNECTOR = 33,
	    SWITCH_ROUTER = 34,
        ACD_GROUP = 35,
        CONTACT_CENTER = 36,
        HTTPSMS_CALLBACK =37,

	    MAX = 38
    }
}
