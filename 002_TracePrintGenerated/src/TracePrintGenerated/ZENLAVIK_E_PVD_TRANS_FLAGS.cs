/*
 * Twenty-one bit flags covering bits 0 through 20 with no gaps, listed out of numeric order; OR of
 * all of them is 2097151, which still fits a 32-bit int.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_PVD_TRANS_FLAGS {
        TX_EMPTY = 1048576,
        RX_FULL_PACKET = 524288,
        RX_BUSY = 262144,
        RX_EMPTY = 65536,
        ACTIVATED = 32768,
        ENABLED = 16384,
        ACTIVATE = 4096,
        ENABLE = 512,
        OPEN = 128,
        ERROR = 16,
        DELETE = 1,
        RX_PEER_EMPTY = 131072,
        OPENED = 8192,
        DISABLE = 2048,
        ENABLE_DENIED = 1024,
        CLOSE = 256,
        DATA = 64,
        CONTROL = 32,
        HUB_DEFAULT_CHILD = 8,
        HUB_CHILD = 4,
        STACK_CONTROL = 2,
    }
}
