/*
 * Twelve states run from NO_PRESENT at 0 to CALL_PRESENT at 11, so MAX is 12.
 */
namespace TracePrintGenerated
{
    public enum GSMUMTS_E_ENGINE_STATE
    {
        NO_PRESENT,
        SEARCHING,
        CONFIG,
        NO_SIM,
        DETECTED,
        PIN,
        PUK,
        IMEI,
        LOGOUT,
        SEARCH_NET,
        LOGIN,
        CALL_PRESENT,
        MAX
    }
}
