/*
 * Server flag set with a single bit, NORMALIZED_USERNAME at 1.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_LDAP_SERVER_FLAGS
    {
        NORMALIZED_USERNAME = 1,
    }
}
