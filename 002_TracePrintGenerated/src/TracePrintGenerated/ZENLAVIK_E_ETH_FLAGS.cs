/*
 * Seven Ethernet option bits, 1 through 64, combinable with OR; for example
 * ENABLE_PROMISCUOUS_MODE | ENABLE_MULTICAST_FRAMES equals 6.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_ETH_FLAGS {
        IGNORE_PHY_DEFAULT_SETTINGS = 64,
        ENABLE_PHY_REMOTE_LOOPBACK = 32,
        ENABLE_PHY_MII_LOOPBACK = 16,
        ENABLE_MAC_MII_LOOPBACK = 8,
        ENABLE_MULTICAST_FRAMES = 4,
        ENABLE_PROMISCUOUS_MODE = 2,
        DISABLE_BROADCAST_FRAMES = 1,
    }
}
