/*
 * A single flag bit, PORT; zero means it is not set.
 */
using System;

namespace TracePrintGenerated
{
    [Flags]
    public enum CC_E_AC_FLAGS
    {
        PORT = 0x00000001
    }
}
