/*
 * Holds only a placeholder code 0, so MAX is 1.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_AUXBIO
    {
        KER_MESS_ENUM_AUXBIO_EMPTY = 0,
        MAX = 1,
    }
}
