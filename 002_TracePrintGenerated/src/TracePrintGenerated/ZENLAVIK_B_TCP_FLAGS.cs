namespace TracePrintGenerated {
    using System;


    // The b TCP flags enumeration
     [Flags()]
      public enum ZENLAVIK_B_TCP_FLAGS {
        /// <summary>
        /// This flags type has one bit, so zero means RESOLVE_PEER_ADDR is not set.
        /// </summary>
        RESOLVE_PEER_ADDR = 1,
    }
}
