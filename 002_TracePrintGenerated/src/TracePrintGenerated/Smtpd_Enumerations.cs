/*
 * SMTPD_ enums numbered from 0 by position, each ending with a MAX count: 14 connection states
 * from INIT to CLOSED, and 4 socket states.
 */
namespace TracePrintGenerated
{
    public enum SMTPD_E_CON_STATE
    {
        INIT,
        EHLO,
        AUTH,
        AUTH_ACCEPT_CONTEXT,
        AUTH_TOKEN,
        AUTHORIZE,
        MAIL,
        RCPT,
        RCPT_OR_DATA,
        DATA,
        MIME,
        PAUSED,
        QUIT,
        CLOSED,
        MAX
    }

    public enum SMTPD_E_SOCK_STATE
    {
        INIT,
        READY,
        CLOSING,
        ERROR,
        MAX
    }
}
