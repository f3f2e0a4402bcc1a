namespace TracePrintGenerated {
    using System;


    // Flags to set the router's search options
     [Flags()]
       public enum CC_E_ROUTER_FLAGS {

        // Whether to search comments
        SHOW_COMMENTS = 1,
    }
}
