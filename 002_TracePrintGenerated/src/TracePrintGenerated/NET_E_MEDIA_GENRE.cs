/*
 * Genres 0 to 2, with UNKNOWN as 0 and therefore the default; MAX is 3.
 */
namespace TracePrintGenerated {
    public enum NET_E_MEDIA_GENRE {
        JAZZ = 2,
        ROCK = 1,
        MAX = 3,
        UNKNOWN = 0,
    }
}
