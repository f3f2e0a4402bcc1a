/*
 * Modes, UDP at zero and MSGB at one; MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum E_NTPI_MODE
    {
        MSGB = 1,
        MAX = 2,
        UDP = 0,
    }
}
