namespace TracePrintGenerated {
    using System;


    // The b RTP flags enumeration
     [Flags()]
      public enum ZENLAVIK_B_RTP_FLAGS {
        /// <summary>
        /// Each member is a separate bit. For example, 5 means TX_RESIZE_FRAME with
        /// BIGENDIAN_REORDER_FRAME.
        /// </summary>
        TX_RESIZE_FRAME = 4,
        TX_TIMING = 2,
        BIGENDIAN_REORDER_FRAME = 1,
    }
}
