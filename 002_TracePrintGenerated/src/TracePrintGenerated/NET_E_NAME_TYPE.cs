/*
 * Name kinds 0 to 2, with HOST as 0 and therefore the default; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NET_E_NAME_TYPE {
        FQDN = 2,
        DOMAIN = 1,
        HOST = 0,
        MAX = 3,
    }
}
