/*
 * Result codes numbered 0 through 51 with no gaps, declared mostly from high to low. Zero is OK,
 * so a default-initialised variable of this type reads as OK until it is assigned.
 */
namespace TracePrintGenerated {
    // The result enumeration
    public enum ZENLAVIK_E_RESULT {

        /// <summary>
        /// DESTROY, 36, is declared out of sequence; numerically it lies between KILL, 35, and
        /// PARENT_CLOSED, 37.
        /// </summary>
        DESTROY = 36,

        OK = 0,

        /// <summary>
        /// MAX, 52, is one past the highest code and equals the number of codes, so 0 to MAX minus
        /// one spans them all.
        /// </summary>
        MAX = 52,

        RUN_ERROR = 51,

        ACTIVATE_ERROR = 50,

        DEACTIVATE_ERROR = 49,

        ENABLE_ERROR = 48,

        DISABLE_ERROR = 47,

        OPEN_ERROR = 46,

        PARENT_DISABLED = 45,

        HL_DETACHED = 44,

        NO_LL_LINK = 43,

        CHILD_REMOTE_DISCONNECTED = 42,

        CHILD_BIND_WHILE_PARENT_RUN = 41,

        CHILD_REJECT = 40,

        CHILD_ORPHAN = 39,

        ALLOC_INVALID_STATE = 38,

        PARENT_CLOSED = 37,

        KILL = 35,

        NO_CHANNEL = 34,

        ENABLE_COMPLETE_STATE_FAIL = 33,

        ENABLE_IMPOSSIBLE = 32,

        DISABLE_COMPLETE_STATE_FAIL = 31,

        OPEN_WHILE_TRANSIENT_STATE = 30,

        OPEN_COMPLETE_STATE_FAIL = 29,

        OPEN_RESOURCES_LACK = 28,

        OPEN_ALREADY_DONE = 27,

        CLOSE_COMPLETE_STATE_FAIL = 26,

        NOT_SUPPORTED = 25,

        RX_DATA_FLOW_CONTROL = 24,

        RX_DATA_OVERFLOW = 23,

        RX_DATA_FRAMING = 22,

        RX_DATA_CODING = 21,

        RX_DATA_ABORT_FORCED = 20,

        RX_DATA_ABORTED = 19,

        /// <summary>
        /// Codes 18 to 24 form the RX_DATA group; 16 and 17 are TX_DATA.
        /// </summary>
        RX_DATA = 18,

        TX_DATA_LOST = 17,

        TX_DATA_UNDERRUN = 16,

        CONFIG_COMPLETE_STATE_FAIL = 15,

        CONFIG_INVALID = 14,

        CONFIG_NOT_SUPPORTED = 13,

        CONFIG_WHILE_ENABLE = 12,

        CONFIG_NOT_FOUND = 11,

        RESOURCE_NOT_FOUND = 10,

        RESOURCE_ERROR = 9,

        PROVIDER_REPOSITORY_EXHAUSTED = 8,

        PROVIDER_ALREADY_EXIST = 7,

        PROVIDER_NOT_FOUND = 6,

        TRANS_OPEN_ATTEMPTS_EXHAUSTED = 5,

        TRANS_EXHAUSTED = 4,

        TRANS_NOT_FOUND = 3,

        ADDR_NOT_FOUND = 2,

        REF_NOT_FOUND = 1,
    }
}
