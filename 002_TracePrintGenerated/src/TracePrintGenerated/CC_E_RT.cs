namespace TracePrintGenerated {
    // Router search type
    public enum CC_E_RT {

        // when searching the TEXT
        TEXT = 6,

        // when searching the trunk number
        IN_PORT = 5,

        // when searching the type
        CALL_TYPE = 4,

        // when searching the type of the calling number
        CALLING_NUMBER_TYPE = 3,

        // when searching the type of the called number
        CALLED_NUMBER_TYPE = 2,

        // when searching the calling number
        CALLING_NUMBER = 1,

        // when searching the called number
        CALLED_NUMBER = 0,

        /// <summary>
        /// One past the highest search type (TEXT = 6). Values 0 to 6 are valid search types.
        /// </summary>
        MAX = 7,
    }
}
