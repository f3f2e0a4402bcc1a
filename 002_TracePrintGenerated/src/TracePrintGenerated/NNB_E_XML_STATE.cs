/*
 * States 0 to 6 with no gaps, where INIT at 4 is numbered after UNAUTHORIZED at 3; MAX is 7.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_STATE {
        MAX = 7,
        ERROR = 6,
        ACTIVE = 5,
        BINDING = 2,
        UNBOUND_LOCAL = 1,
        UNBOUND = 0,
        INIT = 4,
        UNAUTHORIZED = 3,
    }
}
