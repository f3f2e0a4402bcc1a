namespace TracePrintGenerated {
    using System;


    // Type of softport
    public enum CC_E_SOFT_PORT_TYPE {

        // Administrator login function
        ADMIN = 1,

        // Login function without AddressBook
        NO_LOGIN = 0,

        /// <summary>
        /// One past the highest type (ADMIN = 1).
        /// </summary>
        MAX = 2,
}
}
