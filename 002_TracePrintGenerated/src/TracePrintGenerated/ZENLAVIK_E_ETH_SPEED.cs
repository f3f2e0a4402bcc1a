namespace TracePrintGenerated {
    // The ethernet link speed enumeration
    public enum ZENLAVIK_E_ETH_SPEED {

        /// <summary>
        /// One past _1Gbps = 2. Names start with an underscore because C# names cannot begin with a
        /// digit.
        /// </summary>
        MAX = 3,

        // Gigabit Ethernet
        _1Gbps = 2,

        // Fast Ethernet
        _100Mbps = 1,

        // Ethernet
        _10Mbps = 0,
    }
}
