/*
 * Ten bit flags, 1 through 512, each on its own bit; for example SERVER | SERVER_KEEP_CHILDS
 * equals 3, and all set equals 1023.
 */
namespace TracePrintGenerated {
    using System;


    // The flag enumeration
     [Flags()]
       public enum ZENLAVIK_E_FLAGS {
        RX_DISCARD_ON_BUSY = 512,
        RX_DEMAND = 256,
        RX_FULL_PACKET = 128,
        TX_DIVIDE = 64,
        TX_DISCARD_ON_BUSY = 32,
        TX_DATA_SEG_AS_PACKET = 16,
        REVERSE_LAYERS = 8,
        DATA_CONCENTRATOR = 4,
        SERVER_KEEP_CHILDS = 2,
        SERVER = 1,
    }
}
