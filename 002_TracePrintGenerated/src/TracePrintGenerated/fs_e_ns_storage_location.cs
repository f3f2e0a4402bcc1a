/*
 * UNKNOWN takes 0 and RD_LOG takes 5, so MAX is 6.
 */
namespace TracePrintGenerated
{
    public enum FS_E_NS_STORAGE_LOCATION
    {
        UNKNOWN,
        RD_TMP,
        NAND0_ROOTFS,
        NAND0_DATA,
        MMC_SLOT_1,
        RD_LOG,
        MAX,
    }
}
