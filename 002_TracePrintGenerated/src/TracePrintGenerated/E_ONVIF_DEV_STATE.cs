/*
 * Device states UNKNOWN, DETECTED and CREATED at 0 to 2; MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum E_ONVIF_DEV_STATE
    {
        CREATED = 2,
        DETECTED = 1,
        MAX = 3,
        UNKNOWN = 0,
    }
}
