/*
 * One flag bit, AUTO_ACTIVATE, value 1; zero means it is clear.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
      public enum ZENLAVIK_E_PROPS_FLAG {
        AUTO_ACTIVATE = 1,
    }
}
