namespace TracePrintGenerated {
    public enum KerDefinesReferences {
        ZENLAVIK_USR_TRANS = 0,
        ZENLAVIK_PVD = 1,
        SURF_SESSION = 2,
        APIPSCOMMON = 3,
        CP = 4,
        SS_VPS = 5,
        NS_OMAPDSP_CONF = 6,
        NS_CPUOMAP_RTP_SWITCH = 7,
        NSLC_CASECOMM = 8,
        /// <summary>
        /// MAX is one past the last value (8), so it equals the count of preceding members.
        /// </summary>
        MAX = 9,
    };
}
