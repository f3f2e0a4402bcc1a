/*
 * Error codes 0 to 5; zero is TID_ALLREADY_CREATED, not a success value.
 */
namespace TracePrintGenerated
{
    public enum CC_E_ERROR
    {
        TID_ALLREADY_CREATED = 0,
        NO_ADR = 1,
        NO_IE = 2,
        UNKNOWN_DEST = 3,
        NESTING = 4,
        TWO_STATIONS = 5,

        MAX = 6
    }
}
