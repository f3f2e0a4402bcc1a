namespace TracePrintGenerated {
    using System;


    // The ip protocol enumeration
    public enum ZENLAVIK_E_IP_PROTOCOL {

        /// <summary>
        /// Protocol numbers fit in one byte, so MAX = 255 is the top of that range rather than one
        /// past it.
        /// </summary>
        MAX = 255,

        // Use for experimentation and testing
        TEST2 = 254,

        // Use for experimentation and testing
        TEST1 = 253,

        /// <summary>
        /// Values follow the IP protocol number registry, and gaps such as 114 and 99 have no name.
        /// </summary>
        NCS_HEARTBEAT = 224,

        AX4000 = 173,

        // Robust Header Compression
        ROHC = 142,

        // Wrapped Encapsulating Security Payload
        WESP = 141,

        // Site Multihoming by IPv6 Intermediation
        SHIM6 = 140,

        // Host Identity Protocol
        HIP = 139,

        /// <summary>
        /// A number with no member, such as 114, prints as digits through ToString.
        /// </summary>
        MANET = 138,

        // MPLS-in-IP
        MPLS_IN_IP = 137,

        // Lightweight User Datagram Protocol
        UDPLITE = 136,

        // Mobile IPv6 Extension Header Format
        MIPV6 = 135,

        RSVPE2EI = 134,

        // Fibre Channel
        FC = 133,

        // Stream Control Transmission Protocol
        SCTP = 132,

        // Private Encapsulation Protocol
        PIPE = 131,

        SPS = 130,

        // IP Link Trailer
        IPLT = 129,

        // SSCOP/MCE
        SSCOPMCE = 128,

        CRUDP = 127,

        CRTP = 126,

        // Flexible Intra-AS Routing Environment
        FIRE = 125,

        /// <summary>
        /// Names are short labels, so read them together with the number shown in the trace.
        /// </summary>
        ISIS = 124,

        PTP = 123,

        SM = 122,

        SMP = 121,

        UTI = 120,

        // SpectraLink Radio Protocol
        SRP = 119,

        STP = 118,

        IATP = 117,

        DDX = 116,

        // Layer Two Tunneling Protocol
        L2TP = 115,

        // Pragmatic General Multicast
        PGM = 113,

        // Virtual Router Redundancy Protocol
        VRRP = 112,

        // IPX
        IPX = 111,

        /// <summary>
        /// The numbers here must match the protocol field of captured packets, so don't renumber
        /// them.
        /// </summary>
        COMPAQ = 110,

        // Sitara Networks Protocol
        SNP = 109,

        // IP Payload Compression Protocol
        IPCOMP = 108,

        AN = 107,

        // QNX
        QNX = 106,

        // Space Communications Protocol Standards
        SCPS = 105,

        // ARIS
        ARIS = 104,

        // Protocol Independent Multicast
        PIM = 103,

        // Private Network
        PNNI = 102,

        // Ipsilon Flow Management Protocol
        IFMP = 101,

        // GMTP
        GMTP = 100,

        // Yet another IP encapsulation
        ENCAP = 98,

        // EtherIP
        ETHERIP = 97,

        /// <summary>
        /// Value 96, between ENCAP = 98 and MICP = 95. Value 97 is ETHERIP.
        /// </summary>
        SCCCP = 96,

        // Mobile Internetworking Control Protocol
        MICP = 95,

        // IP-within-IP Encapsulation Protocol
        IPINIP = 94,

        // AX.25 Frames
        AX25 = 93,

        // Multicast Transport
        MTP = 92,

        LARP = 91,

        // SPRITE
        SPRITE = 90,

        // Open Shortest Path First
        OSPF = 89,

        // EIGRP
        EIGRP = 88,

        // TCF
        TCF = 87,

        DGP = 86,

        // NSFNET-IGP
        NSFNETIGP = 85,

        // Transaction Transport Protocol
        TTP = 84,

        // VINES
        VINES = 83,

        SVMTP = 82,

        // Versatile Message Transaction Protocol
        VMTP = 81,

        // CLNP
        ISOIP = 80,

        // WIDEBAND EXPAK
        WBEXPAK = 79,

        // WIDEBAND MONITORING
        WBMON = 78,

        // SUN ND PROTOCOL-Temporary
        SUNND = 77,

        // Backroom SATNET Monitoring
        BRSATMON = 76,

        PVP = 75,

        WSN = 74,

        CPHB = 73,

        CPNX = 72,

        IPCV = 71,

        // Visa Protocol
        VISA = 70,

        SATMON = 69,

        /// <summary>
        /// The number 68 is skipped, and 63 is skipped below.
        /// </summary>
        IPPC = 67,

        // MIT Remote Virtual Disk Protocol
        RVD = 66,

        // KRYPTOLAN
        KRYPTOLAN = 65,

        // SATNET/Backroom EXPAK
        SATEXPAK = 64,

        // MIPV6
        MIPV6_OLD = 62,

        // SHIM6
        SHIM6_OLD = 61,

        // Destination Options for IPv6
        DSTOPTS = 60,

        // No Next Header for IPv6
        NONE = 59,

        // ICMP for IPv6
        ICMPV6 = 58,

        // SKIP
        SKIP = 57,

        // TLSP
        TLSP = 56,

        // IP Mobility
        MOBILE = 55,

        // NBMA Address Resolution Protocol
        NARP = 54,

        // SwIPe
        SWIPE = 53,

        // INS-IP
        INSLP = 52,

        // Authentication Header
        AH = 51,

        // Encapsulating Secuity payload
        ESP = 50,

        // BNA
        BNA = 49,

        DSR = 48,

        // General Routing Encapsulation
        GRE = 47,

        // Reservation Protocol
        RSVP = 46,

        IDRP = 45,

        // Fragment Header for IPv6
        FRAGMENT = 44,

        // Routing Header for IPv6
        ROUTING = 43,

        // Source Demand Routing Protocol
        SDRP = 42,

        // IPv6
        IPV6 = 41,

        // IL transport protocol
        IL = 40,

        TPPP = 39,

        // CMTP
        CMTP = 38,

        // Datagram Delivery Protocol
        DDP = 37,

        // XTP
        XTP = 36,

        // Inter-Domain Policy Routing Protocol
        IDPR = 35,

        TPC = 34,

        // Datagram Congestion Control Protocol
        DCCP = 33,

        // Merit Internodal Protocol
        MERIT = 32,

        // MFE Network Services Protocol
        MFE_NSP = 31,

        // BULK DATA TRANSFER PROTOCOL
        BULK = 30,

        TP = 29,

        // Internet Reliable Transaction Protocol
        IRT = 28,

        // Reliable Data Protocol
        RDP = 27,

        // LEAF-2
        LEAF2 = 26,

        // LEAF-1
        LEAF1 = 25,

        // TRUNK-2
        TRUNK2 = 24,

        // TRUNK-1
        TRUNK1 = 23,

        // Xerox NS IDP
        IDP = 22,

        // PRM
        PRM = 21,

        // HOST MONITORING PROTOCOL
        HMP = 20,

        // DCN MEASUREMENT SUBSYSTEMS
        DCNMEAS = 19,

        // MUX
        MUX = 18,

        // User Datagram
        UDP = 17,

        // Chaos
        CHAOS = 16,

        // Cross Net Debugger
        XNET = 15,

         /// <summary>
         /// EMCON is 14. The IGRP and IGP entries below share 9, so printing 9 may show either
         /// name.
         /// </summary>
         EMCON = 14,

        // Argus
        ARGUS = 13,

        // PUP
        PUP = 12,

        // Network Voice Protocol
        NVPII = 11,

        // BBN RCC Monitoring
        BBN_RCC = 10,

        // IGRP
        IGRP = 9,

        // Gateway-to-Gateway
        IGP = 9,

        // Exterior Gateway Protocol
        EGP = 8,

        // CBT
        CBT = 7,

        // Transmission Control Protocol
        TCP = 6,

        // Stream
        STREAM = 5,

        // IP in IP
        IPIP = 4,

        // Gateway Gateway Protocol
        GGP = 3,

        // Internet Group Management Protocol
        IGMP = 2,

        // Internet Control Message Protocol
        ICMP = 1,

        // Hop By Hop Options Protocol
        HOPOPTS = 0,
    }
}
