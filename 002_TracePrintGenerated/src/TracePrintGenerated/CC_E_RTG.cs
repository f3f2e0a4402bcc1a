namespace TracePrintGenerated {
    using System;


    // The router mode name
     [Flags()]
       public enum CC_E_RTG {

        /// <summary>
        /// Bit 32, one bit higher than the CC_E_RTF member of the same name, because ASSIST_VISIBLE
        /// takes bit 8.
        /// </summary>
        IS_FORCE_CLIP = 32,

        /// <summary>
        /// Bit 16. The low three bits match CC_E_RTF, but this bit and the one above do not.
        /// </summary>
        AOC_ORDER_NUM = 16,

        // Whether it can be searched only when it is visible to Assist
        ASSIST_VISIBLE = 8,

        // Whether you do not copy the Redirecting number
        FORCE_REDIRECTING = 4,

        // Do not copy Facility
        FORCE_FACILITY = 2,

        // Whether Calling Line Identification data should be used
         USE_CLIP = 1,
    }
}
