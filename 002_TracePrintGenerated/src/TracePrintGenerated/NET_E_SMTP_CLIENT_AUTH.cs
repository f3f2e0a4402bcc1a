/*
 * SMTP auth choices 0 to 4, with NONE as 0 and PLAIN as 1; MAX is 5.
 */
namespace TracePrintGenerated {
    public enum NET_E_SMTP_CLIENT_AUTH {
        LOGIN = 2,
        MAX = 5,
        NONE = 0,
        CRAM_MD5 = 4,
        DIGEST_MD5 = 3,
        PLAIN = 1,
    }
}
