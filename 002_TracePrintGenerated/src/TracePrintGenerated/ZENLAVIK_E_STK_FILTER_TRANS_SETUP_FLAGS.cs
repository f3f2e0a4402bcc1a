/*
 * One flag bit, ENABLE_SYNC_ON_LL, with value 1; zero clears it.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_STK_FILTER_TRANS_SETUP_FLAGS {
        ENABLE_SYNC_ON_LL = 1,
    }
}
