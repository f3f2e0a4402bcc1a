namespace TracePrintGenerated {
    using System;


    // Router search options
     [Flags()]
       public enum CC_E_RTF {

        /// <summary>
        /// Bit 16 here, while the same name in CC_E_RTG is bit 32. Raw values can't be copied
        /// between the two enums.
        /// </summary>
        IS_FORCE_CLIP = 16,

        /// <summary>
        /// Bit 8 here, while the same name in CC_E_RTG is bit 16.
        /// </summary>
        AOC_ORDER_NUM = 8,

        // Whether you do not copy the Redirecting number
        FORCE_REDIRECTING = 4,

        // Do not copy Facility
        FORCE_FACILITY = 2,

        // Whether Calling Line Identification data should be used
        USE_CLIP = 1,
    }
}
