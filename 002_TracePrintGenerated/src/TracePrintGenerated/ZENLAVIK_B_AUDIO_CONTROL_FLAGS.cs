/*
 * A one-bit flag set whose only named bit is PERSISTENT, value 1.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_AUDIO_CONTROL_FLAGS {
        PERSISTENT = 1,
    }
}
