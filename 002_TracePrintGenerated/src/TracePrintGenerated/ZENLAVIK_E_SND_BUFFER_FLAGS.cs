/*
 * One flag bit, SEND_STATS, value 1; zero leaves it unset.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_SND_BUFFER_FLAGS {
        SEND_STATS = 1,
    }
}
