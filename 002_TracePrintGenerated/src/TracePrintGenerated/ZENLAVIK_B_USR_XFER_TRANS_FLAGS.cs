/*
 * Eight bit flags, 1 through 128, one per bit of the low byte; all set gives 255.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_USR_XFER_TRANS_FLAGS {
        RX_ACK_LOCK = 128,
        RX_EMPTY = 64,
        RX_BUSY = 32,
        TX_EMPTY = 16,
        TX_BUSY = 8,
        HL_ENABLED = 4,
        ACTIVATED = 2,
        OPEN = 1,
    }
}
