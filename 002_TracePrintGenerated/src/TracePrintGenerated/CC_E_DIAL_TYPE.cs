/*
 * Dial types from NORMAL to CLIR_ENABLED, values 0 to 10; MAX, eleven, is the count.
 */
namespace TracePrintGenerated
{
    public enum CC_E_DIAL_TYPE
    {
	    NORMAL = 0,
	    NO_STATION = 1,
	    FW_CFU_VM = 2,
	    FW_CFNA_VM = 3,
	    FW_CFEC_VM = 4,
	    STATION_RING_DISABLED = 5,
	    ALARM_ACTIVE = 6,
	    FW_CFU_USER = 7,
	    FW_CFNA_USER = 8,
	    FW_CFEC_USER = 9,
        CLIR_ENABLED = 10,

	    MAX = 11
    }
}
