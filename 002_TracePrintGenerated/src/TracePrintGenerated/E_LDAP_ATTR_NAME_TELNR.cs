/*
 * Telephone-number attributes valued 0 to 4, with members named as LDAP attribute names; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_LDAP_ATTR_NAME_TELNR
    {
        MAX = 5,
        ipPhone = 4,
        facsimileTelephoneNumber = 3,
        homePhone = 2,
        mobile = 1,
        telephoneNumber = 0,
    }
}
