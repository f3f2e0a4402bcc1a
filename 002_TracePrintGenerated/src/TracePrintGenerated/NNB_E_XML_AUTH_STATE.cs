/*
 * Auth states from IDLE at 0 through VERIFY at 5 without gaps; MAX is 6.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_AUTH_STATE {
        RESPONSE = 4,
        MAX = 6,
        VERIFY = 5,
        CHALLENGE = 3,
        CREDS = 2,
        SELECT = 1,
        IDLE = 0,
    }
}
