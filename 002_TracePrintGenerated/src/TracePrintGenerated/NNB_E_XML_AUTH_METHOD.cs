/*
 * Methods 0 to 2, with OS as 0 and therefore the default; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_AUTH_METHOD {
        MAX = 3,
        SASL = 2,
        LOGON = 1,
        OS = 0,
    }
}
