namespace TracePrintGenerated {
    using System;


    // The snd stream flags enumeration
     [Flags()]
      public enum ZENLAVIK_E_SND_STREAM_FLAGS {
        /// <summary>
        /// This flags type has one bit, so zero means SMOOTH_BUFFER is not set.
        /// </summary>
        SMOOTH_BUFFER = 1,
    }
}
