/*
 * Two bit flags; UNSYNCHRONIZED | NOT_BUFFERED equals 3.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_SND_RETRANSMITER_FLAGS {
        NOT_BUFFERED = 2,
        UNSYNCHRONIZED = 1,
    }
}
