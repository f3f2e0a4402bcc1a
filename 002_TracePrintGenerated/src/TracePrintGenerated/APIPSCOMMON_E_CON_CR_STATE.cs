/*
 * CR assignment states unassigned, waiting and assigned; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum APIPSCOMMON_E_CON_CR_STATE
    {
        UNASSIGNED = 0x00,
        WAIT_ASSIGN = 0x01,
        ASSIGNED = 0x02,

        MAX = 0x03
    }
}
