/*
 * OK is 0 and INVALID_NUMBER is 5, so MAX is 6.
 */
namespace TracePrintGenerated
{
    public enum GSMPDU_E_ERROR
    {
        OK,
        BUFFER_TO_SMALL,
        INVALID_CODING,
        UNKNOWN_CODING,
        NEXT_PART_PENDING,
        INVALID_NUMBER,
        MAX
    }
}
