/*
 * Scan states valued 0 to 3, from INIT to SCANNING; MAX is 4.
 */
namespace TracePrintGenerated
{
    public enum E_ONVIF_SCAN_STATE
    {
        SCANNING = 3,
        PREPARING = 2,
        READY = 1,
        MAX = 4,
        INIT = 0,
    }
}
