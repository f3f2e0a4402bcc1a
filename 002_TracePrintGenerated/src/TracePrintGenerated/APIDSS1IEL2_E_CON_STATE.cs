/*
 * Connection states with values 1 to 8, so the default value zero matches no member; the order of
 * declaration differs from the order of values.
 */
namespace TracePrintGenerated
{
    public enum APIDSS1IEL2_E_CON_STATE
    {
        TEI_UNASSIGNED = 1,
        ESTABLISH_AWAITING_TEI = 3,
        ASSIGN_AWAITING_TEI = 2,
        TEI_ASSIGNED = 4,
        AWAITING_ESTABLISHMENT = 5,
        AWAITING_RELEASE = 6,
        MULTIPLE_FRAME_ESTABLISHED = 7,
        TIMER_RECOVERY = 8,

        MAX = 9
    }
}
