/*
 * One flag bit, ATTACHED, value 1; zero means not set.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_STK_FILTER_TRANS_FLAGS {
        ATTACHED = 1,
    }
}
