/*
 * Eight bit flags filling the low byte; for example RX_BUFFER | TX_BUFFER equals 66.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
       public enum ZENLAVIK_B_USR_XFER_TRANS_SETUP_FLAGS {
        LOCK = 128,
        TX_BUFFER = 64,
        RX_EMPTY_EXPLICIT = 32,
        RX_PARSED = 16,
        RX_ACK = 8,
        RX_BUFFER_ON_HL_DISABLE = 4,
        RX_BUFFER = 2,
        CHECK_ACTIVITY = 1,
    }
}
