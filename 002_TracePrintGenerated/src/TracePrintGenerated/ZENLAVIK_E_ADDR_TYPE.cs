namespace TracePrintGenerated {
    using System;


    // The address type enumeration
    public enum ZENLAVIK_E_ADDR_TYPE {

        /// <summary>
        /// One past the highest address type (PS_VIRT_ADDR = 7). UNKNOWN = 0 is the zero value.
        /// </summary>
        MAX = 8,

        // Virtual address of the PS
        PS_VIRT_ADDR = 7,

        // Physical address of the PS
        PS_PHYS_ADDR = 6,

        // The prophysi address of the FS
        FS_PHY_STORAGE = 5,

        // The prologic address of the FS
        FS_LOG_STORAGE = 4,

        // Address of the SW
        SW_CHANNEL = 3,

        // UUID Type
        UUID = 2,

        // Address of typed string
        STRING = 1,

        // Undefined
        UNKNOWN = 0,
    }
}
