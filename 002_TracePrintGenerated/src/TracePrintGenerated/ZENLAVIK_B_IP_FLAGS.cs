namespace TracePrintGenerated {
    using System;


    // The b ip flags enumeration
     [Flags()]
      public enum ZENLAVIK_B_IP_FLAGS {
        /// <summary>
        /// Each member is a separate bit. For example, 3 means both are set.
        /// </summary>
        HEADER_INCLUDED = 2,
        PSEUDO_CONNECT = 1,
    }
}
