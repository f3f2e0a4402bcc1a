namespace TracePrintGenerated {
    // The IP version enumeration
    public enum ZENLAVIK_E_IP_VERSION {

        // IP-version is IPv4 [1981]
        IPV4 = 4,

        /// <summary>
        /// One past IPV6 = 6. The values 4 and 6 are the IP header version field, so 5 has no name.
        /// </summary>
        MAX = 7,

        // IP-version is IPv6 [RFC2460]
        IPV6 = 6,

        // Undefined (native packet not an IP packet)
        IP_UNKNOWN = 0,
    }
}
