/*
 * Port states unknown, on and off, numbered 0 to 2, then MAX.
 */
namespace TracePrintGenerated
{
    public enum APIBIO_E_PORT_STATE
    {
        UNKNOWN = 0,
        ON = 1,
        OFF = 2,

        MAX = 3
    }
}
