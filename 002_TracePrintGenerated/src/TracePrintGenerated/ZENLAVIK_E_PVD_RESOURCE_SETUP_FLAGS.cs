/*
 * Two bit flags; GENERATE_ADDR | ALLOCATED_ADDR equals 3.
 */
namespace TracePrintGenerated {
    using System;


     [Flags()]
       public enum ZENLAVIK_E_PVD_RESOURCE_SETUP_FLAGS {
           ALLOCATED_ADDR = 2,
           GENERATE_ADDR = 1,
        }
}
