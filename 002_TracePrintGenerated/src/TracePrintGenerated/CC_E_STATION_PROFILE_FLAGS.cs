namespace TracePrintGenerated {
    using System;


    // Profile information flags for managed objects
     [Flags()]
       public enum CC_E_STATION_PROFILE_FLAGS {

        // Prevent ring when not logged in
        NO_RING_ON_USER = 2,

        // Active Service
         ACTIVE = 1,
    }
}
