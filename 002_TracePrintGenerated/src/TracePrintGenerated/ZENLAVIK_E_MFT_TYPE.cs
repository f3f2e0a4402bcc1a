namespace TracePrintGenerated {
    // The mft type enumeration
    public enum ZENLAVIK_E_MFT_TYPE {

        FAX = 3,

        /// <summary>
        /// One past FAX = 3. Members are declared out of numeric order.
        /// </summary>
        MAX = 4,

        DTMF = 0,

        CONGESTION = 2,

        DIAL = 1,
    }
}
