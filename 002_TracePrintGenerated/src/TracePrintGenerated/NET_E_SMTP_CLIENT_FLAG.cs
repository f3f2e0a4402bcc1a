/*
 * A bit-flag set with one defined bit, DUMMY at 1; zero means no flag is set.
 */
namespace TracePrintGenerated {
    [System.Flags]
    public enum NET_E_SMTP_CLIENT_FLAG {
        DUMMY = 1,
    }
}
