/*
 * Declares the SNMP_ enumerations. Every SNMP_E_ enum numbers its members from 0 by position and
 * ends with a MAX equal to the count before it. SNMP_B_OBJECT_ENTRY_FLAG is a bit-flag set with no
 * MAX. Because values come from position, removing or inserting a member renumbers every member
 * after it.
 */
namespace TracePrintGenerated
{
    /// <summary>
    /// IMPLIED is the only flag, at bit 0; zero has no name and formats as "0".
    /// </summary>
    [System.Flags]
    public enum SNMP_B_OBJECT_ENTRY_FLAG
    {
        IMPLIED = 1
    }

    /// <summary>
    /// IP_ADDRESS is 0 and UNSIGNED64 is 11; MAX is 12.
    /// </summary>
    public enum SNMP_E_APP_TYPE
    {
        IP_ADDRESS,
        COUNTER,
        UNSIGNED32,
        TIMETICKS,
        OPAQUE,
        NSAP,
        COUNTER64,
        UINTEGER,
        FLOAT,
        DOUBLE,
        INTEGER64,
        UNSIGNED64,
        MAX
    }

    public enum SNMP_E_AUTHENTICATION
    {
        NONE,
        MD5,
        SHA,
        MAX
    }

    public enum SNMP_E_ENGINE_ID_FORMAT
    {
        UNUSED,
        IPV4,
        IPV6,
        MAC,
        TEXT,
        OCTETS,
        MAX
    }

    /// <summary>
    /// UNDISCOVERED 0 through SYNCHRONIZED 4; MAX is 5.
    /// </summary>
    public enum SNMP_E_ENGINE_STATE
    {
        UNDISCOVERED,
        DISCOVERING,
        UNSYNCHRONIZED,
        SYNCHRONIZING,
        SYNCHRONIZED,
        MAX
    }

    /// <summary>
    /// OK is 0, so a zero status means no error; INCONSISTENT_NAME is 18 and MAX is 19.
    /// </summary>
    public enum SNMP_E_ERROR_STATUS
    {
        OK,
        TOO_BIG,
        NO_SUCH_NAME,
        BAD_VALUE,
        READ_ONLY,
        GEN_ERR,
        NO_ACCESS,
        WRONG_TYPE,
        WRONG_LENGTH,
        WRONG_ENCODING,
        WRONG_VALUE,
        NO_CREATION,
        INCONSISTENT_VALUE,
        RESOURCE_UNAVAILABLE,
        COMMIT_FAILED,
        UNDO_FAILED,
        AUTHORIZATION_ERROR,
        NO_WRITEABLE,
        INCONSISTENT_NAME,
        MAX
    }

    public enum SNMP_E_NOTIFY_TYPE
    {
        TRAP,
        INFORM_REQ,
        MAX
    }

    /// <summary>
    /// NOT_ACCESSIBLE 0, ACCESSIBLE_FOR_NOTIFY 1, READ_ONLY 2, READ_WRITE 3, READ_CREATE 4.
    /// </summary>
    public enum SNMP_E_OBJECT_ACCESS
    {
        NOT_ACCESSIBLE,
        ACCESSIBLE_FOR_NOTIFY,
        READ_ONLY,
        READ_WRITE,
        READ_CREATE,
        MAX
    }

    /// <summary>
    /// VOID is 0, so an unset entry type reads as VOID; MAX is 11.
    /// </summary>
    public enum SNMP_E_OBJECT_ENTRY_TYPE
    {
        VOID,
        INT,
        UINT,
        REAL,
        DATETIME,
        TIMESTAMP,
        ARRAY,
        IPADDR,
        CHAR,
        PCHAR,
        IMAGE,
        MAX
    }

    public enum SNMP_E_OBJECT_MIB_TYPE
    {
        OBJECT,
        VARIABLE,
        TABLE,
        GROUP,
        NOTIFICATION,
        NOTIFICATION_GROUP,
        MAX
    }

    public enum SNMP_E_OBJECT_STATUS
    {
        CURRENT,
        DEPRECATED,
        OBSOLETE,
        MAX
    }

    public enum SNMP_E_OBJECT_SYNTAX_TYPE
    {
        BASIC,
        RANGE,
        SIZE,
        ENUM,
        BITS,
        VARIABLE,
        TABLE,
        NOTIFY,
        GROUP,
        MAX
    }

    /// <summary>
    /// OBSOLETE1 holds position 4, which keeps GET_BULK_REQUEST at 5 and REPORT at 8. Removing it
    /// would shift every later member down by one.
    /// </summary>
    public enum SNMP_E_PDU_MESS
    {
        GET_REQUEST,
        GET_NEXT_REQUEST,
        RESPONSE,
        SET_REQUEST,
        OBSOLETE1,
        GET_BULK_REQUEST,
        INFORM_REQUEST,
        TRAP,
        REPORT,
        MAX
    }

    /// <summary>
    /// NULL is 0 and DESTROY is 11; MAX is 12.
    /// </summary>
    public enum SNMP_E_PDU_STATE
    {
        NULL,
        AUTHORIZE,
        GET,
        SET,
        RESPONSE,
        NOTIFY,
        DISCOVERY,
        TIMESYNC,
        AWAIT_TIMESYNC,
        AWAIT_DISCOVERY,
        DELETE,
        DESTROY,
        MAX
    }

    /// <summary>
    /// NONE 0, DES 1, AES 2; default(SNMP_E_PRIVACY) is NONE.
    /// </summary>
    public enum SNMP_E_PRIVACY
    {
        NONE,
        DES,
        AES,
        MAX
    }

    /// <summary>
    /// The lower-case names are the member names as written, so ToString returns them verbatim:
    /// reserved 0, noAuthNoPriv 1, authNoPriv 2, authPriv 3.
    /// </summary>
    public enum SNMP_E_SECURITY_LEVEL
    {
        reserved,
        noAuthNoPriv,
        authNoPriv,
        authPriv,
        MAX
    }

    /// <summary>
    /// ANY 0, SNMPv1 1, SNMPv2c 2, USM 3; MAX is 4.
    /// </summary>
    public enum SNMP_E_SECURITY_MODEL
    {
        ANY,
        SNMPv1,
        SNMPv2c,
        USM,
        MAX
    }

    public enum SNMP_E_VAR_BIND
    {
        NO_SUCH_OBJECT,
        NO_SUCH_INSTANCE,
        END_OF_MIB_VIEW,
        MAX
    }

    /// <summary>
    /// VERSION_1 is 0, VERSION_2c 1, VERSION_2u 2 and VERSION_3 3, so each value is its position,
    /// not a version number.
    /// </summary>
    public enum SNMP_E_VERSION
    {
        VERSION_1,
        VERSION_2c,
        VERSION_2u,
        VERSION_3,
        MAX
    }
}
