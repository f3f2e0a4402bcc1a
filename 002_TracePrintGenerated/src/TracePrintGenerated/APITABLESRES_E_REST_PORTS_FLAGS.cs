/*
 * A single flag bit; a value of zero means no flag is set.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum APITABLESRES_E_REST_PORTS_FLAGS
    {
	    PORT_GENERATED_NAME = 0x00000001
    }
}
