/*
 * Two combinable bit flags; SYNC_PLAY | DISCONNECT_IND equals 3.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
       public enum ZENLAVIK_B_PBX_PLAYER_FLAG {
        DISCONNECT_IND = 2,
        SYNC_PLAY = 1,
    }
}
