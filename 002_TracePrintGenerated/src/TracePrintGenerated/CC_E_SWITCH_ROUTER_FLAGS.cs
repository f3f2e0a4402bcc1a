namespace TracePrintGenerated {
    using System;


    // Flags to set switch's search options
     [Flags()]
       public enum CC_E_SWITCH_ROUTER_FLAGS {

        // Display only when available to Assist
        ASSIST_VISIBLE = 2,

        // Whether to search comments
        SHOW_COMMENTS = 1,
    }
}
