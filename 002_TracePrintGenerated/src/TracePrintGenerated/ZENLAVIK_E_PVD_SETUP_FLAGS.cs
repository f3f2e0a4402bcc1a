/*
 * Six bit flags, 1 through 32, listed out of numeric order; all set gives 63.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_PVD_SETUP_FLAGS {
        TX_BUFFER = 8,
        AUTO_ACTIVATE = 2,
        LOCK = 1,
        MULTI_TRANSACTIONAL = 32,
        TX_ACK = 16,
        AUTO_TX_EMPTY = 4,
    }
}
