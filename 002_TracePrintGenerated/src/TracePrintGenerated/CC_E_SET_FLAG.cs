namespace TracePrintGenerated {
    using System;


    // Allows Flags setting functions to be restarted when the call counter is changed
     [Flags()]
       public enum CC_E_SET_FLAG {

        // Restart
        RESTART = 1,
    }
}
