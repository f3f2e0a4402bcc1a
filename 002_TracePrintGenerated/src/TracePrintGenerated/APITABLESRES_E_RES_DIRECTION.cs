/*
 * Resource directions in, out or both, values 0 to 2; MAX is three.
 */
namespace TracePrintGenerated
{
    public enum APITABLESRES_E_RES_DIRECTION
    {
        IN = 0,
        OUT = 1,
        BIDIR = 2,
        
        MAX = 3
    }
}
