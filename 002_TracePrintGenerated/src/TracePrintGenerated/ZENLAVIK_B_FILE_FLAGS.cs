/*
 * Three combinable bit flags, 1, 2 and 4; all set gives 7.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_FILE_FLAGS {
        DB_EVIDENCE = 4,
        WRITE_THROUGH = 2,
        ONE_SHOT = 1,
    }
}
