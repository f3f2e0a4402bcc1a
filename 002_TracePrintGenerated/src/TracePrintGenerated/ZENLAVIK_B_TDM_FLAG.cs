namespace TracePrintGenerated {
    using System;


    // The b TDM flag enumeration
     [Flags()]
      public enum ZENLAVIK_B_TDM_FLAG {
        /// <summary>
        /// This flags type has one bit, so zero means REPETITIVE is not set.
        /// </summary>
        REPETITIVE = 1,
    }
}
