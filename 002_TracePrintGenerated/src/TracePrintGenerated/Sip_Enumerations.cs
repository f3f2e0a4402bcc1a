/*
 * Declares the SIP_ enumerations. Every SIP_E_ enum takes its values from member position starting
 * at 0 and ends with a MAX equal to its member count, so inserting or reordering members renumbers
 * the rest. The values are positions, not protocol numbers: in SIP_E_RESPONSE_ERROR, BAD_REQUEST
 * is 0 and NOT_FOUND is 4. SIP_M_PORT_DNS is the one enum with explicit values, and it is a
 * bit-flag set with no MAX.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// DIGEST is the only real member, at 0, so MAX is 1.
    /// </summary>
    public enum SIP_E_AUTH_MECHANISM
    {
        DIGEST,
        MAX
    }

    /// <summary>
    /// FROM is 0 and X_CDR_ID is 40, making MAX 41. MAX_FORWARDS, at 11, is an ordinary header
    /// member and not the sentinel.
    /// </summary>
    public enum SIP_E_HEADER
    {
        FROM,
        TO,
        CALL_ID,
        CONTACT,
        CSEQ,
        REFER_TO,
        REPLACES,
        EXPIRES,
        REASON,
        USERAGENT,
        SERVER,
        MAX_FORWARDS,
        ALLOW,
        ALLOW_EVENTS,
        ASSERTED_IDENTITY,
        PREFERRED_IDENTITY,
        PRIVACY,
        DIVERSION,
        REFERRED_BY,
        HISTORY_INFO,
        AUTHORIZATION,
        CALL_INFO,
        EVENT,
        IN_REPLY_TO,
        MIN_EXPIRES,
        PROXY_AUTHENTICATE,
        PROXY_AUTHORIZATION,
        RECORD_ROUTE,
        REPLY_TO,
        REQUIRE,
        ROUTE,
        RSEQ,
        SUBJECT,
        SUPPORTED,
        SUBSCRIPTION_STATE,
        UNSUPPORTED,
        WARNING,
        WWW_AUTHENTICATE,
        CONTENT_TYPE,
        CONTENT_LENGTH,
        X_CDR_ID,
        MAX
    }

    public enum SIP_E_BROADSOFT_CMD
    {
        EVENT,
        MAX
    }

    public enum SIP_E_BROADSOFT_EVENT
    {
        FLASH,
        MAX
    }

    /// <summary>
    /// MESSAGE_SUMMARY to REBOOT_NOW take 0 to 3; MAX is 4.
    /// </summary>
    public enum SIP_E_EVENT
    {
        MESSAGE_SUMMARY,
        DIALOG,
        CHECK_SYNC,
        REBOOT_NOW,
        MAX
    }

    /// <summary>
    /// NULL is 0. The outgoing, incoming, active and clearing states run 1 to 16, the SMS states 17
    /// to 20, and MAX is 21.
    /// </summary>
    public enum SIP_E_CON_CALL_STATE
    {
        NULL,
        OUT_WAIT_DESTINATION,
        OUT_WAIT_CHANNEL,
        OUT_INVITING,
        OUT_CLEARING,
        OUT_CONNECT,
        IN_SETUP,
        IN_WAIT_CHANNEL,
        IN_OVERLAP,
        REDIRECT,
        ACTIVE,
        ACTIVE_CLEARING,
        SWITCH_TO_FAX,
        DISCONNECT_TONE,
        CLEARING_WAIT_ACK,
        CLEARING_OFF_HOOK,
        CLEARING,
        SMS_WAIT_DESTINATION,
        SMS_REQ,
        SMS_TERMINAL,
        SMS_IND,
        MAX
    }

    public enum SIP_E_DLG_STATE
    {
        NULL,
        TERMINAL,
        SETUP,
        ACTIVE,
        CLEARING,
        CLEARING_WAIT,
        CLEARING_TERMINAL,
        FREE,
        MAX
    }

    /// <summary>
    /// UNKNOWN is 0, so an unset dialog type reads as UNKNOWN; MAX is 3.
    /// </summary>
    public enum SIP_E_DLG_TYPE
    {
        UNKNOWN,
        VOICE,
        FAX,
        MAX
    }

    public enum SIP_E_DLG_STATE_TYPE
    {
        DLG,
        UAC,
        UAS,
        MAX
    }

    /// <summary>
    /// Events run CANCELLED 0 to TIMEOUT 6 with MAX 7; they share no numbering with SIP_E_FSM_STATE
    /// below.
    /// </summary>
    public enum SIP_E_FSM_EVENT
    {
        CANCELLED,
        REJECTED,
        REPLACED,
        LOCAL_BYE,
        REMOTE_BYE,
        ERROR,
        TIMEOUT,
        MAX
    }

    /// <summary>
    /// States run TRYING 0 to TERMINATED 4; MAX is 5.
    /// </summary>
    public enum SIP_E_FSM_STATE
    {
        TRYING,
        PROCEEDING,
        EARLY,
        CONFIRMED,
        TERMINATED,
        MAX
    }

    public enum SIP_E_HOOK_STATE
    {
        FREE,
        INIT,
        ACTIVE,
        MAX
    }

    public enum SIP_E_MESSAGE_TYPE
    {
        REQUEST,
        RESPONSE,
        FAKE_RESPONSE,
        MAX
    }

    /// <summary>
    /// ACK is 0 and KEEP_ALIVE is 11, so MAX is 12.
    /// </summary>
    public enum SIP_E_METHOD
    {
        ACK,
        BYE,
        CANCEL,
        INVITE,
        OPTIONS,
        REGISTER,
        SUBSCRIBE,
        NOTIFY,
        REFER,
        MESSAGE,
        INFO,
        KEEP_ALIVE,
        MAX
    }

    public enum SIP_E_MIME_TYPE
    {
        APPLICATION_SDP,
        APPLICATION_SIMPLE_MESSAGE_SUMMARY,
        APPLICATION_DIALOG_INFO_XML,
        TEXT_PLAIN,
        APPLICATION_DTMF,
        APPLICATION_DTMF_RELAY,
        APPLICATION_BROADSOFT,
        MAX
    }

    public enum SIP_E_MULTILINE
    {
        ACCEPT,
        IGNORE,
        REJECT,
        MAX
    }

    public enum SIP_E_OPTION_TAG
    {
        REPLACES,
        MAX
    }

    public enum SIP_E_PACKET_DIR
    {
        SEND,
        RECV,
        MAX
    }

    /// <summary>
    /// OK is 0, so a zero or default result means success; the 39 failure codes run 1 to 39, ending
    /// with SDP_ERROR, and MAX is 40.
    /// </summary>
    public enum SIP_E_PARSER_RESULT
    {
        OK,
        INTERNAL_ERROR,
        CONGESTION,
        TRAN_EXCEEDED,
        NOT_IMPLEMENTED,
        BUFFER_OVERRUN,
        NO_CONTENT_LEN,
        DGRAM_SIZE,
        NOT_COMPLETED,
        UNEXPECTED_CHAR,
        EMPTY_VALUE,
        INVALID_VALUE,
        INVALID_URI,
        OUT_OF_RANGE,
        HUGE_CONTENT,
        WRONG_HEADER,
        WRONG_STATUS_CODE,
        VERSION,
        MULTILINE_VALUE,
        STATUS_CODE,
        BAD_VIA,
        NO_VIA,
        TOO_MUCH_VIAS,
        INCOMPLETE,
        UNSUP_ADDR_TYPE,
        DIFFERENT_ADDR_TYPE,
        INVALID_CRED,
        INVALID_AUTH_MECHANISM,
        INVALID_CRED_PARAM,
        UA_NOT_FOUND,
        BRANCH_NOT_FOUND,
        BAD_REQUEST,
        METHOD_NOT_ALLOWED,
        FILTERED,
        UNEXPECTED_DELIMITER,
        MISSING_ATTR_NAME,
        MISSING_EQ,
        MISSING_ATTR_VALUE,
        UNCLOSED_ATTR_VALUE,
        SDP_ERROR,
        MAX
    }

    public enum SIP_E_PORT_KEEPALIVE_STATE
    {
        OK,
        WAITING,
        MAX
    }

    /// <summary>
    /// OFF 0, STUN 1, REGISTER 2, OK 3; MAX is 4.
    /// </summary>
    public enum SIP_E_PORT_READY_STATE
    {
        OFF,
        STUN,
        REGISTER,
        OK,
        MAX
    }

    public enum SIP_E_PORT_STATE
    {
        INIT,
        READY,
        ERROR,
        MAX
    }

    public enum SIP_E_PORT_STATE_TYPE_EXTEND
    {
        RDY,
        MAX
    }

    /// <summary>
    /// Values rise from NON_URGENT 0 to EMERGENCY 3, so default(SIP_E_PRIORITY) is NON_URGENT, not
    /// NORMAL.
    /// </summary>
    public enum SIP_E_PRIORITY
    {
        NON_URGENT,
        NORMAL,
        URGENT,
        EMERGENCY,
        MAX
    }

    public enum SIP_E_PRIVACY
    {
        NONE,
        ID,
        MAX
    }

    public enum SIP_E_REASON_PROTOCOL
    {
        SIP,
        Q850,
        MAX
    }

    public enum SIP_E_REF_TYPE
    {
        TRAN,
        STUN,
        GW,
        MAX
    }

    public enum SIP_E_RESEND_MODE
    {
        NONE,
        INVITE,
        NON_INVITE,
        PROVISIONAL,
        FINAL,
        EXPIRY,
        MAX
    }

    /// <summary>
    /// BAD_REQUEST is 0 and NOT_ACCEPTABLE6 is 41, so MAX is 42.
    /// </summary>
    public enum SIP_E_RESPONSE_ERROR
    {
        BAD_REQUEST,
        UNAUTHORIZED,
        PAYMENT_REQUIRED,
        FORBIDDEN,
        NOT_FOUND,
        METHOD_NOT_ALLOWED,
        NOT_ACCEPTABLE,
        PROXY_AUTH_REQUIRED,
        REQUEST_TIMEOUT,
        GONE,
        REQUEST_ENTITY_TOO_LONG,
        REQUEST_URI_TOO_LONG,
        UNSUPPORTED_MEDIA_TYPE,
        UNSUPPORTED_URI_SCHEME,
        BAD_EXTENSION,
        EXTENSION_REQUIRED,
        INTERVAL_TOO_BRIEF,
        TEMPORARILY_UNAVAILABLE,
        CALL_DOES_NOT_EXIST,
        TRANSACTION_DOES_NOT_EXIST,
        SUBSCRIPTION_DOES_NOT_EXIST,
        LOOP_DETECT,
        TOO_MANY_HOPS,
        ADDRESS_INCOMPLETE,
        AMBIGUOUS,
        BUSY_HERE,
        REQUEST_TERMINATED,
        NOT_ACCEPTABLE_HERE,
        BAD_EVENT,
        REQUEST_PENDING,
        SERVER_INTERNAL_ERROR,
        NOT_IMPLEMENTED,
        BAD_GATEWAY,
        SERVICE_UNAVAILABLE,
        SERVER_TIMEOUT,
        GATEWAY_TIMEOUT,
        VERSION_NOT_SUPPORTED,
        MESSAGE_TOO_LARGE,
        BUSY_EVERYWHERE,
        DECLINE,
        DOES_NOT_EXIST_ANYWHERE,
        NOT_ACCEPTABLE6,
        MAX
    }

    /// <summary>
    /// X1FF through X6FF take 0 to 5; MAX is 6.
    /// </summary>
    public enum SIP_E_RESPONSE_MASK
    {
        X1FF,
        X2FF,
        X3FF,
        X4FF,
        X5FF,
        X6FF,
        MAX
    }

    public enum SIP_E_RESPONSE_PROVISIONAL
    {
        TRYING,
        RINGING,
        SESSION_PROGRESS,
        MAX
    }

    public enum SIP_E_RESPONSE_SUCCESS
    {
        OK,
        CALL_COMPLETED_ELSEWHERE,
        MAX
    }

    public enum SIP_E_SOCKET_STATE
    {
        INIT,
        READY,
        LISTEN,
        UNREADY,
        CLEARING,
        MAX
    }

    public enum SIP_E_STUN_STATE
    {
        OFF,
        IDLE,
        RESOLVE,
        RESPONSE,
        MAX
    }

    public enum SIP_E_SUBSCRIPTION_STATE
    {
        ACTIVE,
        PENDING,
        TERMINATED,
        MAX
    }

    public enum SIP_E_SUBSCRIPTION_STATE_PARAM
    {
        REASON,
        EXPIRES,
        RETRY_AFTER,
        MAX
    }

    public enum SIP_E_SUBSCR_STATE
    {
        FREE,
        LOOKUP,
        HOOK,
        ACTIVE,
        CLEANING,
        MAX
    }

    public enum SIP_E_SUBSCR_STATE_REASON
    {
        ACTIVE,
        MAX
    }

    public enum SIP_E_TRAN_STATE
    {
        NULL,
        RESOLVE,
        GWTARGET,
        GWTRANSPORT,
        READY,
        CLEARING,
        MAX
    }

    /// <summary>
    /// IDLE is 0, REDIRECT is 10 and MAX is 11; these numbers do not line up with SIP_E_UAS_STATE,
    /// where ACK is 5.
    /// </summary>
    public enum SIP_E_UAC_STATE
    {
        IDLE,
        INVITE,
        INVITE_ASK_OFFER,
        INVITE_GOT_OFFER,
        INVITE_SELECTION,
        INVITE_HOLDREQ,
        INVITE_RETRREQ,
        CANCEL,
        CANCEL_WAIT_INVITE,
        BYE,
        REDIRECT,
        MAX
    }

    /// <summary>
    /// IDLE is 0, FLASH is 9 and MAX is 10.
    /// </summary>
    public enum SIP_E_UAS_STATE
    {
        IDLE,
        INVITE,
        INVITE_HOLDRETR,
        INVITE_ASK_OFFER,
        INVITE_SELECTION,
        ACK,
        ACK_SELECTION,
        ACK_CLEARING,
        REFER,
        FLASH,
        MAX
    }

    /// <summary>
    /// NAPTR, SRV_UDP and SRV_TCP use bits 0 to 2, while ADDR_UDP_BASE and ADDR_TCP_BASE are bits 8
    /// and 16, so all five can be combined with |. For example, NAPTR | SRV_TCP is 5 and formats as
    /// "NAPTR, SRV_TCP". A value with only unnamed bits, such as 0x200, formats as its number, and
    /// 0 has no name.
    /// </summary>
    [System.Flags]
    public enum SIP_M_PORT_DNS
    {
        NAPTR = 1,
        SRV_UDP = 2,
        SRV_TCP = 4,
        ADDR_UDP_BASE = 0x100,
        ADDR_TCP_BASE = 0x10000
    }
}
