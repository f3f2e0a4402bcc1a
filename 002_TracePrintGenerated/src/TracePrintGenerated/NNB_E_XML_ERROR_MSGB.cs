/*
 * Error codes 0 to 2 with ERROR as 0, and no member marks success; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_ERROR_MSGB {
        UNREADY = 2,
        MAX = 3,
        DISCONNECTED = 1,
        ERROR = 0,
    }
}
