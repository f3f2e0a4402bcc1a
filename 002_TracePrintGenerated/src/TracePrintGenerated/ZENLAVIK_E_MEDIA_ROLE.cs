namespace TracePrintGenerated {
    // The media role enumeration
    public enum ZENLAVIK_E_MEDIA_ROLE {

        /// <summary>
        /// One past the highest role (COMMUNICATIONS = 2).
        /// </summary>
        MAX = 3,

        // Real-time communications (voice, video chat)
        COMMUNICATIONS = 2,

        // Interactive (media playback) Music, movies, live TV, bidirectional games
        MULTIMEDIA = 1,

        // Game sound effects, system sounds, software notification sounds
        CONSOLE = 0,
    }
}
