/*
 * Hold-handling states valued 0 to 4, with IDLE at zero; MAX at 5 equals their count.
 */
namespace TracePrintGenerated
{
    public enum DSS1IEL3_E_CON_CP_HOLD_STATE
    {
        RETRIEVE_REQ_WAIT_CHAN = 4,
        HOLD_REQ_WAIT_CHAN = 3,
        RETRIEVE_IND_WAIT_CHAN = 2,
        HOLD_IND_WAIT_CHAN = 1,
        MAX = 5,
        IDLE = 0,
    }
}
