namespace TracePrintGenerated {
    // The storage item type enumeration
    public enum ZENLAVIK_E_STORAGE_ITEM_TYPE {

        /// <summary>
        /// One past VOLUME = 3. UNKNOWN = 0 is the zero value.
        /// </summary>
        MAX = 4,

        FILE = 1,

        /// <summary>
        /// On some filesystems (like Linux) the file type contains information for finding the file. So this type
        /// must be set in addition to the path, and not merely to call isDir.
        /// </summary>
        UNKNOWN = 0,

        VOLUME = 3,

        DIR = 2,

    }
}
