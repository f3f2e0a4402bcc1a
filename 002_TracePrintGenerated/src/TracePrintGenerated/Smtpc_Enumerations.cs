/*
 * SMTPC_ enums numbered from 0 by position, each ending with a MAX count: 3 connection states, and
 * 14 transaction states from RESOLVING to QUIT.
 */
namespace TracePrintGenerated
{
    public enum SMTPC_E_CON_STATE
    {
        NULL,
        MSG_REQ,
        MSG_IND,
        MAX
    }

    public enum SMTPC_E_TRAN_STATE
    {
        RESOLVING,
        CONNECTING,
        CONNECTED,
        EHLO,
        AUTH,
        USERNAME,
        PASSWORD,
        MAIL,
        RCPT,
        DATA,
        BODY,
        END,
        RSET,
        QUIT,
        MAX
    }
}
