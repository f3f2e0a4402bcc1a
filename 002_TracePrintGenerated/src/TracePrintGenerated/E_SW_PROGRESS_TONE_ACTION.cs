/*
 * Numbers SILENT through REPEAT as 0 to 3, leaving MAX at 4.
 */
namespace TracePrintGenerated
{
    public enum E_SW_PROGRESS_TONE_ACTION
    {
        SILENT,
        GEN_425Hz,
        THROUGH,
        REPEAT,
        MAX
    }
}
