/*
 * Flag set with a single bit, SERVER at 1.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_NTPI_FLAGS
    {
        SERVER = 1,
    }
}
