/*
 * Layer identifiers from LL at 0 to MSGB_HL at 11 without gaps; MAX is 12, equal to the count of
 * named layers.
 */
namespace TracePrintGenerated {
    public enum MSGBRC_E_LAYER_ID {
        MSGB = 9,
        MAX = 12,
        MSGB_HL = 11,
        MSGB_PIPE = 10,
        WRAPPER_CHILD = 8,
        WRAPPER_SERVER = 7,
        MLP_CHILD = 6,
        MLP_SERVER = 5,
        MLP_MNG = 4,
        SLP = 3,
        UNSYNC = 2,
        PACKET = 1,
        LL = 0,
    }
}
