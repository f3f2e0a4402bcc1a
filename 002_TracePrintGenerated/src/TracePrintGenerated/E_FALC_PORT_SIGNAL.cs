/*
 * Port signal conditions valued 0 to 7; these are sequential numbers rather than bit flags. MAX is
 * 8.
 */
namespace TracePrintGenerated
{
    public enum E_FALC_PORT_SIGNAL
    {
        REMOTE_LOOP = 7,
        LOCAL_LOOP = 6,
        TX_SLIP = 5,
        RX_SLIP = 4,
        RAI = 3,
        AIS = 1,
        LOS = 0,
        MAX = 8,
        SYNC = 2,
    }
}
