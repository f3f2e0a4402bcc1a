namespace TracePrintGenerated {
    using System;


    // The b nn packeter flag enumeration
     [Flags()]
      public enum ZENLAVIK_B_NN_PACKETER_FLAG {
        /// <summary>
        /// Each member is a separate bit. For example, 3 means both are set.
        /// </summary>
        FILTER_CTRL = 2,
        UNSYNC_ON = 1,
    }
}
