/*
 * Holds a single code, MODEM_STATE at 0, with MAX at 1.
 */
namespace TracePrintGenerated
{
    public enum KER_MESS_ENUM_ZENLAVIK_TAPI
    {
        MODEM_STATE = 0,
        MAX = 1,
    }
}
