/*
 * Three hardware values take 0 to 2, so MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum GSMUMTS_E_ENGINE_HW_TYPE
    {
        INFINEON,
        SIERRA,
        TELIT,
        MAX
    }
}
