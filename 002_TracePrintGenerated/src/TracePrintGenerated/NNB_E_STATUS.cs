/*
 * Statuses 0 to 6 where 0 is INVALID_HANDLE, so a default value reads as an invalid handle; MAX is
 * 7.
 */
namespace TracePrintGenerated {
    public enum NNB_E_STATUS {
        UNREADY = 5,
        READY = 1,
        INVALID_HANDLE = 0,
        MAX = 7,
        ERROR = 6,
        DISCONNECTED = 4,
        CONNECTION_ERROR = 2,
        UNAUTHORIZED = 3,
    }
}
