/*
 * Four bit flags, 1 to 8, combinable with OR; all set is 15.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_USR_CTRL_TRANS_DEMAND_FLAGS {
        ACTIVATE = 8,
        ENABLE = 4,
        OPEN = 2,
        DELETE = 1,
    }
}
