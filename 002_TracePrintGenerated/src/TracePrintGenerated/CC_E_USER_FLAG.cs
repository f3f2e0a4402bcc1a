namespace TracePrintGenerated {
    using System;


    // Flags of user of a managed object of Cc
     [Flags()]
       public enum CC_E_USER_FLAG {

        // Buffer and transfer the message
        STORE_MSG = 2,

        // Time zone profile
        PROFILE_TIME = 1,
    }
}
