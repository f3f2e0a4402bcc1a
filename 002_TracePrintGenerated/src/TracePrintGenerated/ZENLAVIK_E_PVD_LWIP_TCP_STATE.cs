namespace TracePrintGenerated {
    // The pvd lwip TCP state enumeration
    public enum ZENLAVIK_E_PVD_LWIP_TCP_STATE {

        /// <summary>
        /// One past CONNECT = 3. CLOSE = 0 is the zero value.
        /// </summary>
        MAX = 4,

        CONNECT = 3,

        ACCEPT = 2,

        LISTEN = 1,

        CLOSE = 0,
    }
}
