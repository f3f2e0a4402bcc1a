/*
 * Interface status values 0 to 10, with DISCONNECTED at zero, so a default value reads as
 * DISCONNECTED; MAX at 11 equals the count.
 */
namespace TracePrintGenerated
{
    public enum E_NET_ITF_STATUS
    {
        DISCONNECTING = 3,
        MAX = 11,
        CONNECTING = 1,
        DISCONNECTED = 0,
        AUTHENTICATION_FAILED = 10,
        AUTHENTICATION_SUCCEEDED = 9,
        AUTHENTICATING = 8,
        MEDIA_DISCONNEDTED = 7,
        HARDWARE_MALFUNCTION = 6,
        HARDWARE_DISABLED = 5,
        HARDWARE_NOT_PRESENT = 4,
        CONNECTED = 2,
    }
}
