/*
 * Single-bit flag set; SPARE is 1, and zero means no flag.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_STORAGE_FLAGS {
        SPARE = 1,
    }
}
