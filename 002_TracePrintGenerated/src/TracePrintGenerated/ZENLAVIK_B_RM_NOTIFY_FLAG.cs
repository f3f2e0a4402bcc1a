namespace TracePrintGenerated {
    using System;


    // The rm notification status
     [Flags()]
       public enum ZENLAVIK_B_RM_NOTIFY_FLAG {
        /// <summary>
        /// This flags type has one bit, so zero means no notification flag is set.
        /// </summary>
        REMOTE_REGISTER_ERROR = 1,
    }
}
