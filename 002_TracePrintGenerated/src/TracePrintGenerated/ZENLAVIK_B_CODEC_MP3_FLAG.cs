/*
 * Three combinable bit flags; for example REAL_TIME | INCLUDE_FRAME_DESC equals 3.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_B_CODEC_MP3_FLAG {
        DIRTY_FRAMES = 4,
        REAL_TIME = 2,
        INCLUDE_FRAME_DESC = 1,
    }
}
