namespace TracePrintGenerated {
    using System;


    // The b storage notify flag enumeration
     [Flags()]
      public enum ZENLAVIK_B_STORAGE_NOTIFY_FLAG {
        /// <summary>
        /// Each member is a separate bit. For example, 3 means both are set.
        /// </summary>
        FULL_PATH = 2,
        RECURSIVE = 1,
    }
}
