/*
 * Declares the SMPP_ enumerations. Four of them number their members from 0 and end with a MAX
 * count. SMPP_E_COMMAND_STATUS sets explicit values with gaps, and its MAX is fixed at 256 rather
 * than counting members.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// After an explicit value, the following members continue from it: RINVSRCADR = 10 makes
    /// RINVDSTADR 11 and RINVSYSID 15. Values such as 9 or 16 have no name, so Enum.IsDefined
    /// returns false for them and ToString gives the number. RUNKNOWNERR ends at 255, just below
    /// MAX.
    /// </summary>
    public enum SMPP_E_COMMAND_STATUS
    {
        ROK,
        RINVMSGLEN,
        RINVCMDLEN,
        RINVCMDID,
        RINVBNDSTS,
        RALYBND,
        RINVPRTFLG,
        RINVREGDLVFLG,
        RSYSERR,
        RINVSRCADR = 10,
        RINVDSTADR,
        RINVMSGID,
        RBINDFAIL,
        RINVPASWD,
        RINVSYSID,
        RCANCELFAIL = 17,
        RREPLACEFAIL = 19,
        RMSGQFUL,
        RINVSERTYP,
        RINVNUMDESTS = 51,
        RINVDLNAME,
        RINVDESTFLAG = 64,
        RINVSUBREP = 66,
        RINVESMCLASS,
        RCNTSUBDL = 68,
        RSUBMITFAIL,
        RINVSRCTON = 72,
        RINVSRCNPI = 73,
        RINVDSTTON = 80,
        RINVDSTNPI,
        RINVSYSTYP = 83,
        RINVREPFLAG,
        RINVNUMMSGS,
        RTHROTTLED = 88,
        RINVSCHED = 97,
        RINVEXPIRY,
        RINVDFTMSGID,
        RX_T_APPN = 100,
        RX_P_APPN,
        RX_R_APPN,
        RQUERYFAIL,
        RINVOPTPARSTREAM = 192,
        ROPTPARNOTALLWD,
        RINVPARLEN,
        RMISSINGOPTPARAM,
        RINVOPTPARAMVAL,
        RDELIVERYFAILURE = 254,
        RUNKNOWNERR,
        MAX = 256
    }

    public enum SMPP_E_CON_STATE
    {
        NULL,
        SMS_IND,
        SUBMITED,
        QUEUED,
        MAX
    }

    /// <summary>
    /// OK is 0, so an unset port error reads as OK; MAX is 7.
    /// </summary>
    public enum SMPP_E_PORT_ERROR
    {
        OK,
        DISCONNECTED,
        ZENLAVIK_ERROR,
        SMPP_ERROR,
        INVALID_SMPP_BIND_RESPONSE,
        INVALID_SMPP_NACK_STATUS,
        KEEP_ALIVE_FAILED,
        MAX
    }

    /// <summary>
    /// INACTIVE is 0 and LOGIN_FAILED is 6; MAX is 7.
    /// </summary>
    public enum SMPP_E_PORT_STATE
    {
        INACTIVE,
        IDLE,
        ERROR,
        CONNECTING,
        LOGGING,
        LOGGED,
        LOGIN_FAILED,
        MAX
    }

    /// <summary>
    /// RECIEVER 0, TRANSMITTER 1, TRANSCIEVER 2; MAX is 3.
    /// </summary>
    public enum SMPP_E_TYPE
    {
        RECIEVER,
        TRANSMITTER,
        TRANSCIEVER,
        MAX
    }
}
