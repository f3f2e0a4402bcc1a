/*
 * NT port states with CLOSED at zero and G0 to G5 at 1 to 6, so each value is one above its G
 * number; MAX is 7.
 */
namespace TracePrintGenerated
{
    public enum E_FALC_NT_PORT_STATE
    {
        G5 = 6,
        G4 = 5,
        G3 = 4,
        G2 = 3,
        G1 = 2,
        G0 = 1,
        CLOSED = 0,
        MAX = 7,
    }
}
