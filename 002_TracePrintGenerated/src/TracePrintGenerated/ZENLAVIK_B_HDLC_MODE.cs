/*
 * Eight bit flags that fill the low byte, 1 through 128, combined with OR; all eight set equals
 * 255.
 */
namespace TracePrintGenerated {
    using System;


    // Closing modeset of resource
     [Flags()]
      public enum ZENLAVIK_B_HDLC_MODE {
        DATA_INVERSION = 128,
        EVEN_FRAME_ONLY = 64,
        ODD_FRAME_ONLY = 32,
        TRANSPARENT = 16,
        CRC32 = 8,
        CRC16 = 4,
        ITF_FLAGS = 2,
        ITF_IDLE = 1,
    }
}
