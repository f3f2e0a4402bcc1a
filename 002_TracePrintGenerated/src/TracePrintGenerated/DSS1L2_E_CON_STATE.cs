/*
 * Link connection states valued 1 to 8; zero has no name, so a default value matches no member.
 * MAX is 9.
 */
namespace TracePrintGenerated
{
    public enum DSS1L2_E_CON_STATE
    {
        TIMER_RECOVERY = 8,
        MULTIPLE_FRAME_ESTABLISHED = 7,
        AWAITING_RELEASE = 6,
        AWAITING_ESTABLISHMENT = 5,
        TEI_ASSIGNED = 4,
        ESTABLISH_AWAITING_TEI = 3,
        ASSIGN_AWAITING_TEI = 2,
        TEI_UNASSIGNED = 1,
        MAX = 9,
    }
}
