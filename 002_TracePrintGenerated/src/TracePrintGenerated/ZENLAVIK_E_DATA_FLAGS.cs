/*
 * Two bit flags; STOP_THREAD | RELEASE_RESOURCES equals 3.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_DATA_FLAGS {
        RELEASE_RESOURCES = 2,
        STOP_THREAD = 1,
    }
}
