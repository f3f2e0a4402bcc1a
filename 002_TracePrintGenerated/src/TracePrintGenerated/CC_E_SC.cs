/*
 * Subscriber kinds numbered 0 to 3, with MAX one past the last.
 */
namespace TracePrintGenerated {
    // Subscriber type
    public enum CC_E_SC {

        EMAIL = 2,

        EXTERNAL = 3,

        SIP = 1,

        // Normal
        NORMAL = 0,

        MAX = 4,
}
}
