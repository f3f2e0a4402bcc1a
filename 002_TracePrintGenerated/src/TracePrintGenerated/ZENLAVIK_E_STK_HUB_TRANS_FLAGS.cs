/*
 * One flag bit named DUMMY, value 1; zero has no flags.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_STK_HUB_TRANS_FLAGS {
        DUMMY = 1,
    }
}
