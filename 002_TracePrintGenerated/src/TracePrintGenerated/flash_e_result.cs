/*
 * FLASH_E_ERASE_UNIT runs BLOCK to CHIP with MAX at 4, and FLASH_E_RESULT runs OK to
 * VERIFICATION_FAILED with MAX at 6.
 */
namespace TracePrintGenerated
{
    public enum FLASH_E_ERASE_UNIT
    {
        BLOCK,
        PAGE,
        SECTOR,
        CHIP,
        MAX
    }

    public enum FLASH_E_RESULT
    {
        OK,
        FAILED,
        BAD_REQUEST,
        NOT_SUPPORTED,
        AUTODETECTION_FAILED,
        VERIFICATION_FAILED,
        MAX
    }
}
