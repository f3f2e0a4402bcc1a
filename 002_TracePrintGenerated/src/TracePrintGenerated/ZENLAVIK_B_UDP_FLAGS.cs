namespace TracePrintGenerated {
    using System;


    // The b UDP flags enumeration
     [Flags()]
      public enum ZENLAVIK_B_UDP_FLAGS {
        /// <summary>
        /// Each member is a separate bit. For example, 12 means IPADDRANY_BROADCAST with
        /// MULTICASTING.
        /// </summary>
        IPADDRANY_BROADCAST = 8,
        MULTICASTING = 4,
        PSEUDO_CONNECT = 2,
        RESOLVE_PEER_ADDR = 1,
    }
}
