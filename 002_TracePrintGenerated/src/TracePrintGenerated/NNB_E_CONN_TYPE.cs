/*
 * Connection types 0 to 3, with TCP as 0 and therefore the default; MAX is 4.
 */
namespace TracePrintGenerated {
    public enum NNB_E_CONN_TYPE {
        MODEM = 2,
        MAX = 4,
        UART = 1,
        TCP = 0,
        LOCAL = 3,
    }
}
