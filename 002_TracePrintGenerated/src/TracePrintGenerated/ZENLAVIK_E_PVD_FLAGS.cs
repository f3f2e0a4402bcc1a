/*
 * One flag bit, READY, value 1; a zero value has it cleared.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_PVD_FLAGS {
        READY = 1,
    }
}
