/*
 * Four bit flags 1 to 8, listed out of order; all set is 15.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_PVD_RESOURCE_FLAGS {
        READY = 4,
        ENABLE = 1,
        ADDRESSED = 8,
        REGISTERED = 2,
    }
}
