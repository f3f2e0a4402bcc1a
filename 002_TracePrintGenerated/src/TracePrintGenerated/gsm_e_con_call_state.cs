/*
 * Numbers call states from NULL at 0 up to MAX at 29; the OUT_ states take 1 to 4 and the IN_
 * states 5 to 10.
 */
namespace TracePrintGenerated
{
    public enum GSM_E_CON_CALL_STATE
    {
        NULL,
        OUT_WAIT_CHANNEL,
        OUT_SETUP_REQ,
        OUT_ALERTING,
        OUT_CONNECT,
        IN_WAIT_CHANNEL,
        IN_SETUP,
        IN_OVERLAP,
        IN_PROCEEDING,
        IN_ALERTING,
        IN_CONNECT,
        ACTIVE,
        /// <summary>
        /// ACTIVE is 11, and DISCONNECT_IND through CLEARING take 12 to 15.
        /// </summary>
        DISCONNECT_IND,
        DISCONNECT_REQ,
        RELEASE_REQ,
        CLEARING,
        /// <summary>
        /// The MSG_ states run from 16 to 28.
        /// </summary>
        MSG_PRESENT,
        MSG_TXT_READ,
        MSG_PDU_READ,
        MSG_PDU_PART_STORE,
        MSG_PDU_PART_SIM_DELETE,
        MSG_PDU_PART_READY,
        MSG_PDU_PART_DB_DELETE,
        MSG_PDU_HEAD_IND,
        MSG_IND,
        MSG_DELETE,
        MSG_REQ,
        MSG_SENDING,
        MSG_CANCEL,
        MAX
    }
}
