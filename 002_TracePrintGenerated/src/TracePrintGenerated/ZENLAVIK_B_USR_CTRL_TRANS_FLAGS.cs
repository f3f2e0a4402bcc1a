/*
 * Fourteen bit flags covering bits 0 through 13 without gaps, listed out of numeric order; all set
 * gives 16383.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_USR_CTRL_TRANS_FLAGS {
        READY = 8,
        DESTROY = 1,
        RX_EMPTY = 8192,
        LL_ATTACHED = 4096,
        LL_ATTACH_REQ = 2048,
        PEER_CHANNEL_VALID = 1024,
        ACTIVATED = 512,
        ENABLED = 256,
        ENABLE_REQ = 128,
        ERROR = 64,
        CONFIGURED = 32,
        OPEN = 16,
        ALLOCATED = 4,
        CHILD = 2,
    }
}
