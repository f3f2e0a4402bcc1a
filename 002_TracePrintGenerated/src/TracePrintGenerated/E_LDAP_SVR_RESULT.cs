/*
 * Server results with UNKNOWN at zero, SUCCESS at 1 and ERROR at 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_LDAP_SVR_RESULT
    {
        MAX = 3,
        ERROR = 2,
        UNKNOWN = 0,
        SUCCESS = 1,
    }
}
