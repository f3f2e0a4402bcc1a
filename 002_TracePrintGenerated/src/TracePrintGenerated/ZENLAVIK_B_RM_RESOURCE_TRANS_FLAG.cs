/*
 * Single-bit flag set whose only named bit, LOCAL_MACHINE, has value 1.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_RM_RESOURCE_TRANS_FLAG {
        LOCAL_MACHINE = 1,
    }
}
