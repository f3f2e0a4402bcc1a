namespace TracePrintGenerated {
    // User status setting value
    public enum CC_E_USER_STATUS {

        // Eat away
        OUT_TO_LUNCH = 7,

        // chatting
        FREE_FOR_CHAT = 6,

        // Busy
        OCCUPIED = 5,

        // Absent
        NOT_AVAILABLE = 4,

        // silentmode
        DND = 3,

        // Away from keyboard
        AWAY = 2,

        // Log out
        OFFLINE = 1,

        // Log in
        ONLINE = 0,

        /// <summary>
        /// One past the highest status (OUT_TO_LUNCH = 7). The zero value is ONLY ONLINE.
        /// </summary>
        MAX = 8,
    }
}
