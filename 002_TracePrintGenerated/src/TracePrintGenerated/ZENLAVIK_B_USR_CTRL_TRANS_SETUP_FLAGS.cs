/*
 * Ten bit flags covering bits 0 through 9, values 1 to 512; setting all of them yields 1023.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_USR_CTRL_TRANS_SETUP_FLAGS {
        EXPLICIT_HL_ATTACH = 512,
        KEEP_OPEN_ON_RUN_ERROR = 256,
        CHILD = 128,
        CROSS_CONNECT = 64,
        FOREIGN_XFER = 32,
        CONNECT_PEER_CHANNEL = 16,
        STATIC_ADDR = 8,
        STATIC_CONFIG = 4,
        ACTIVATE = 2,
        ENABLE = 1,
    }
}
