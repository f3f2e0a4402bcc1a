/*
 * Three bit flags; SEND_INPUT_LEVEL_CTRL | SEND_OUTPUT_LEVEL_CTRL equals 3, and all three give 7.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_SND_MIXER_FLAGS {
        MUTE_NEW_ATTACHED_INPUT = 4,
        SEND_OUTPUT_LEVEL_CTRL = 2,
        SEND_INPUT_LEVEL_CTRL = 1,
    }
}
