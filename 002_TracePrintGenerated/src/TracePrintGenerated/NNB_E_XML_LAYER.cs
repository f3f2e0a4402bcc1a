/*
 * Layers numbered 0 to 4 with PARSER as 0; MAX is 5, equal to their count.
 */
namespace TracePrintGenerated {
    public enum NNB_E_XML_LAYER {
        MSGB = 1,
        DB = 3,
        MAX = 5,
        XMLB = 4,
        PARSER = 0,
        AUTH = 2,
    }
}
