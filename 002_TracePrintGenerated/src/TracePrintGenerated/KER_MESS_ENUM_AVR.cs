/*
 * Holds only a placeholder code 0, with MAX set to 1.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_AVR
    {
        KER_MESS_ENUM_AVR_EMPTY = 0,
        MAX = 1,
    }
}
