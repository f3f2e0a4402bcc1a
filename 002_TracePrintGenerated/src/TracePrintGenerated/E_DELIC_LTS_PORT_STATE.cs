/*
 * Port states G0 to G4, each G number equal to its value; MAX is 5.
 */
namespace TracePrintGenerated
{
    public enum E_DELIC_LTS_PORT_STATE
    {
        G4 = 4,
        G3 = 3,
        G2 = 2,
        G1 = 1,
        G0 = 0,
        MAX = 5,
    }
}
