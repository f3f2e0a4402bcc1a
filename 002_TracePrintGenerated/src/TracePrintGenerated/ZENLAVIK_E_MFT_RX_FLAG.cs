namespace TracePrintGenerated {
    using System;


    // The mft receive flag enumeration
     [Flags()]
      public enum ZENLAVIK_E_MFT_RX_FLAG {
        /// <summary>
        /// This flags type has one bit, so zero means harmonics are not added.
        /// </summary>
        ADD_HARMONICS = 1,
    }
}
