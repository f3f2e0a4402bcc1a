/*
 * ONBOARD, REMOVABLE and NETWORK take 0 to 2, so MAX is 3.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_LOCATION_TYPE
    {
        ONBOARD,
        REMOVABLE,
        NETWORK,
        MAX,
    }

}
