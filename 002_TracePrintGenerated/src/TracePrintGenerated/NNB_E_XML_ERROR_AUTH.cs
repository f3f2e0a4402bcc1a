/*
 * Error codes 0 to 3 where 0 is OUT_OF_ORDER, and no member marks success; MAX is 4.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_ERROR_AUTH {
        MAX = 4,
        MISSING_CREDENTIALS = 3,
        MECHANISM_UNSPECIFIED = 2,
        METHOD_UNSPECIFIED = 1,
        OUT_OF_ORDER = 0,
    }
}
