namespace TracePrintGenerated {
    using System;


    // The subscriber service option
     [Flags()]
       public enum CC_E_SF {

        // Buffered message will be resent
        RESEND_MSG = 32,

        // Operator 2 assigned
        OPERATORS_2 = 16,

        // Operator 1 assigned
        OPERATORS_1 = 8,

        // Prevent ring when not logged in
        NO_RING_ON_USER = 2,

        // OCB button type
        OCB = 128,

        // Active Service
         ACTIVE = 1,
    }
}
