/*
 * Single-bit flag set; DHCP is 1, and no flags is 0.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_NET_ITF_FLAGS {
        DHCP = 1,
    }
}
