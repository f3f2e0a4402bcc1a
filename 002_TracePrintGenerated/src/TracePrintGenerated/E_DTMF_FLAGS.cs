/*
 * Flag set with a single bit, DETECTION at 1; zero means no flag is set.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_DTMF_FLAGS
    {
        DETECTION = 1,
    }
}
